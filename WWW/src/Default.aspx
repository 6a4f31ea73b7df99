<%@ Page Language="C#" MasterPageFile="~/Masters/Analytics.master" Inherits="WWW.Default" Title="Google Analytics" %>
<%@ Register TagPrefix="ga" Namespace="Google.Analytics.Web" Assembly="GoogleAnalyticsWeb" %>
<%@ Register TagPrefix="ga" Namespace="Google.Analytics.Web.DropDowns" Assembly="GoogleAnalyticsWeb" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
	<h2>Profiles</h2>
	<ga:AccountsDropDown ID="Accounts" runat="server" DataTextField="Title" DataValueField="TableId" />

	<h2>Last month by country</h2>
	<ga:AnalyticsGrid ID="analyticsGrid" runat="server" AccountID="ga:1001"
		Metrics="Visits, PageViews" Dimensions="Country" Order="-Visits">
		<Authentication Email="demo@example.com" Password="demo-password" />
		<HeaderTemplate><table id="grid"><tr><th>Country</th><th>Visits</th><th>Page views</th></tr></HeaderTemplate>
		<ItemTemplate><tr><td><%# Eval("Dimensions[0].Value") %></td><td><%# Eval("Metrics[0].Value") %></td><td><%# Eval("Metrics[1].Value") %></td></tr></ItemTemplate>
		<FooterTemplate></table></FooterTemplate>
	</ga:AnalyticsGrid>

	<h2>Visits over the last seven days</h2>
	<ga:AnalyticsGraph ID="analyticsGraph4" runat="server" AccountID="ga:1001" Metrics="Visits" Dimensions="Date">
		<Authentication Email="demo@example.com" Password="demo-password" />
	</ga:AnalyticsGraph>

	<h2>Choose metrics and dimensions</h2>
	<ga:MetricsDropDown ID="Metrics" runat="server" Groups="Visitor, Ecommerce" />
	<ga:DimensionsDropDown ID="Dimensions" runat="server" Groups="Visitor" />
	<asp:Button ID="btnrebind" runat="server" Text="Rebind" OnClick="Rebind" />
	<ga:AnalyticsGraph ID="analyticsGraph" runat="server" AccountID="ga:1001">
		<Authentication Email="demo@example.com" Password="demo-password" />
	</ga:AnalyticsGraph>
</asp:Content>
