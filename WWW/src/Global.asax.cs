using System;
using System.Web.Configuration;
using Unity;
using Google.Analytics.BusinessLogic.IDataAccess;
using Google.Analytics.DataAccess;

namespace WWW
{
	/// <summary>
	/// The application: puts the container the controls resolve their DataManager from into
	/// Application["Google.Analytics"].
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		protected void Application_Start(object sender, EventArgs e)
		{
			UnityContainer container = new UnityContainer();
			container.RegisterInstance<IAnalyticsDa>(new AnalyticsDa(
				WebConfigurationManager.AppSettings["Google.Analytics.Login"],
				WebConfigurationManager.AppSettings["Google.Analytics.Feeds"]));
			this.Application["Google.Analytics"] = container;
		}
	}
}
