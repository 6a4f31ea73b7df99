/*
 * Master page holding the head and main placeholders inside one form; its load handler does
 * nothing.
 */
using System;
using Google.Analytics.Model.Queries;

namespace WWW.Masters
{
	public class Analytics : System.Web.UI.MasterPage
	{
		protected System.Web.UI.WebControls.ContentPlaceHolder head;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.ContentPlaceHolder main;

		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
