/*
 * Checks how the controls get their data access from the container stored under
 * Application["Google.Analytics"]. Without the container, DataBind throws an AnalyticsException.
 * With a container holding an AnalyticsDa aimed at the StandIn server, an AnalyticsGraph signs in,
 * fetches rows and fills its series. No request runs, so the constructor gives the Page its
 * application state by hand before any control touches Page.Application.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using Google.Analytics.BusinessLogic.IDataAccess;
using Google.Analytics.Common;
using Google.Analytics.DataAccess;
using Google.Analytics.Model;
using Google.Analytics.Model.Queries;
using Google.Analytics.Web;
using Unity;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The controls on a page whose application state holds, or lacks, the container.
    /// </summary>
    public class ControlTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;
        private readonly Page page;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh Page. The StandIn
        /// fixture, which is one server process, is shared by every test of the class.
        /// </summary>
        public ControlTests(StandIn standIn)
        {
            this.standIn = standIn;
            this.page = new Page();
            // What Page.ProcessRequest does for a page the host runs: hand it the application state.
            typeof(Page).GetField("_application", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.page,
                new HttpContext(new HttpRequest("Default.aspx", "http://127.0.0.1/Default.aspx", string.Empty),
                    new HttpResponse(TextWriter.Null)).Application);
        }

        [Fact]
        public void AControlWithoutTheContainerFailsWithInvalidUnityContainer()
        {
            // The key is removed explicitly rather than simply never set, so the test holds
            // whatever the application state already contains.
            this.page.Application.Remove("Google.Analytics");
            AnalyticsGrid grid = new AnalyticsGrid { Page = this.page };

            Assert.Equal("Invalid unity container.", Assert.Throws<AnalyticsException>(() => grid.DataBind()).Message);
        }

        /// <summary>
        /// Line keeps one series per metric: 3 country rows give Visits 3 points and Bounces 3
        /// points. Pie is a single-series type, so all 2 metrics × 3 countries = 6 points go on
        /// series 0, and series 1 stays empty.
        /// </summary>
        [Theory]
        [InlineData(SeriesChartType.Line, new[] { 3, 3 })]
        [InlineData(SeriesChartType.Pie, new[] { 6, 0 })]
        public void GraphAddsASeriesPerMetricOfSeries0sTypeAndPutsSingleSeriesTypesOnSeries0(SeriesChartType type, int[] points)
        {
            UnityContainer container = new UnityContainer();
            container.RegisterInstance<IAnalyticsDa>(new AnalyticsDa(this.standIn.Login, this.standIn.Feeds));
            this.page.Application["Google.Analytics"] = container;
            AnalyticsGraph graph = new AnalyticsGraph
            {
                Page = this.page,
                Authentication = new AuthState { Email = "demo@example.com", Password = "demo-password" },
                AccountID = "ga:1001",
                Metrics = new[] { Metrics.Visits, Metrics.Bounces },
                Dimensions = new[] { Dimensions.Country }
            };
            // Series 0's chart type is the one copied onto the series the graph adds for the
            // second metric.
            graph.Series.Add(new Series { ChartType = type });

            graph.DataBind();

            Assert.Equal(new[] { type, type }, graph.Series.Select(s => s.ChartType).ToArray());
            Assert.Equal(points, graph.Series.Select(s => s.Points.Count).ToArray());
            // No sort is asked, so the server orders rows by their dimension values, and Denmark
            // comes first.
            Assert.Equal("Denmark", graph.Series[0].Points[0].XValue);
            // The graph writes the signed-in state back into Authentication, so the token from the
            // sign-in can be read there after binding.
            Assert.False(string.IsNullOrEmpty(graph.Authentication.QueryAuthenticationToken));
        }
    }
}
