/*
 * Runs DataManager over AnalyticsDa against the StandIn fixture's server. The tests sign in and
 * list profiles, then query data that is grouped, summed, filtered and sorted. They also check
 * that a refused sign-in and a query without metrics surface as AnalyticsException.
 */
using System;
using System.Linq;
using Google.Analytics.BusinessLogic;
using Google.Analytics.Common;
using Google.Analytics.DataAccess;
using Google.Analytics.Model;
using Google.Analytics.Model.Queries;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DataManager joined to AnalyticsDa, against the stand-in and its sample data.
    /// </summary>
    public class DataTests : IClassFixture<StandIn>
    {
        private readonly DataManager manager;

        public DataTests(StandIn standIn)
        {
            this.manager = new DataManager(new AnalyticsDa(standIn.Login, standIn.Feeds));
        }

        [Fact]
        public void GetAccountsSignsInOnceAndListsTheUsersProfiles()
        {
            AuthState state = new AuthState { Email = "demo@example.com", Password = "demo-password" };
            // GetAccounts takes the state by ref and writes the token it obtains back into it,
            // which is why the token is read from state afterwards.
            var accounts = this.manager.GetAccounts(ref state);
            string token = state.QueryAuthenticationToken;

            Assert.Equal(new[] { "ga:1001 www.example.com", "ga:1002 shop.example.com" },
                accounts.Select(a => a.TableId + " " + a.Title));
            Assert.False(string.IsNullOrEmpty(token));
            // The server hands out a new random token on each sign-in. An unchanged token
            // therefore shows that a state which already holds one is reused without signing in
            // again.
            this.manager.GetAccounts(ref state);
            Assert.Equal(token, state.QueryAuthenticationToken);
        }

        [Fact]
        public void GetDataGroupsSumsSortsAndFiltersInsideTheDates()
        {
            AuthState state = new AuthState { Email = "demo@example.com", Password = "demo-password" };
            var rows = this.manager.GetData(ref state, "ga:1001",
                new[] { Dimensions.Country }, new[] { Metrics.Visits, Metrics.PageViews }, "ga:browser!=Safari",
                new[] { new Order(Metrics.Visits, SortDirection.Descending) }, DateTime.Now.AddMonths(-1), DateTime.Now);

            // Safari rows are dropped before summing, so these sums are lower than the unfiltered
            // ones. The rows come back by Visits descending: 31, then 19, then 4.
            Assert.Equal(new[] { "Norway 31 76", "Sweden 19 40", "Denmark 4 8" },
                rows.Select(r => r.Dimensions[0].Value + " " + r.Metrics[0].Value + " " + r.Metrics[1].Value));
            // A Metric's Name is the prefixed name from the feed, not the enum member's name.
            Assert.Equal("ga:pageViews", rows[0].Metrics[1].Name);
        }

        [Fact]
        public void AWrongPasswordOrNoMetricEndsInAnalyticsException()
        {
            AuthState wrong = new AuthState { Email = "demo@example.com", Password = "wrong" };
            // The server answers a wrong password with 403 and an Error=BadAuthentication body.
            // That text must survive into the exception message.
            Assert.Contains("BadAuthentication", Assert.Throws<AnalyticsException>(() => this.manager.GetAccounts(ref wrong)).Message);

            AuthState state = new AuthState { Email = "demo@example.com", Password = "demo-password" };
            // An empty metrics array must end in an AnalyticsException mentioning the metric. The
            // server would also refuse such a query with status 400.
            Assert.Contains("metric", Assert.Throws<AnalyticsException>(() => this.manager.GetData(ref state, "ga:1001",
                new[] { Dimensions.Country }, new Metrics[0], null, null, DateTime.Now.AddDays(-7), DateTime.Now)).Message);
        }
    }
}
