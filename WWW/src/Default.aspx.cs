/*
 * On every request, postbacks included, binds the account list with the grid's authentication, the
 * grid, and a seven-day graph; Rebind redraws a second graph from the selected metrics and
 * dimensions.
 */
using System;
using Unity;
using Google.Analytics.Model.Queries;
using Google.Analytics.Web;
using System.Linq;
using WWW.Masters;

namespace WWW
{

	public partial class Default : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnrebind;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Set before Accounts.DataBind so the account list binds with the grid's
			// authentication.
			Accounts.Authentication = analyticsGrid.Authentication;
			Accounts.DataBind();
			analyticsGrid.DataBind();

			analyticsGraph4.StartDate = DateTime.Now.AddDays(-7);
			analyticsGraph4.EndDate = DateTime.Now;
			analyticsGraph4.DataBind();
		}

		protected void Rebind(object sender, EventArgs e)
		{
			analyticsGraph.Metrics = Metrics.SelectedItems.ToArray();
			analyticsGraph.Dimensions = Dimensions.SelectedItems.ToArray();
			analyticsGraph.DataBind();
		}
	}
}
