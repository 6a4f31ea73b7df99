namespace WWW
{
	public partial class Default
	{
		protected Google.Analytics.Web.DropDowns.AccountsDropDown Accounts;
		protected Google.Analytics.Web.AnalyticsGrid analyticsGrid;
		protected Google.Analytics.Web.AnalyticsGraph analyticsGraph4;
		protected Google.Analytics.Web.AnalyticsGraph analyticsGraph;
		protected Google.Analytics.Web.DropDowns.MetricsDropDown Metrics;
		protected Google.Analytics.Web.DropDowns.DimensionsDropDown Dimensions;
	}
}
