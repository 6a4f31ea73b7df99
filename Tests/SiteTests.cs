/*
 * The Site fixture runs start.sh with SITE_PORT and FASTCGI_PORT set to free ports, then polls
 * Default.aspx until it answers and keeps that first page. SiteTests read table cells and form
 * fields out of the HTML with regular expressions. The rebind test posts the page back with chosen
 * checkboxes on and reads the graph's table from the answer.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the site with start.sh (the stand-in, fastcgi-mono-server4 and nginx) on free ports.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly Process process;

        public Site()
        {
            int port = StandIn.FreePort();
            this.Address = "http://127.0.0.1:" + port + "/Default.aspx";
            ProcessStartInfo info = new ProcessStartInfo("bash", StandIn.Root + "/start.sh") { UseShellExecute = false };
            info.EnvironmentVariables["SITE_PORT"] = port.ToString();
            info.EnvironmentVariables["FASTCGI_PORT"] = StandIn.FreePort().ToString();
            this.process = Process.Start(info);
            // The page is polled once a second. The filter swallows WebException only while i <
            // 180, so after about three minutes the exception escapes and the fixture fails to
            // build.
            for (int i = 0; this.Page == null; i++)
            {
                try
                {
                    this.Page = new WebClient().DownloadString(this.Address);
                }
                catch (WebException) when (i < 180)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Gets the address of Default.aspx.
        /// </summary>
        public string Address { get; private set; }

        /// <summary>
        /// Gets the first GET of Default.aspx.
        /// </summary>
        public string Page { get; private set; }

        public void Dispose()
        {
            // Sends SIGTERM to the bash process through kill rather than Process.Kill, which sends
            // SIGKILL on Unix. The code waits for kill to finish, then for the script to exit.
            Process.Start("kill", "-TERM " + this.process.Id).WaitForExit();
            this.process.WaitForExit();
        }
    }

    /// <summary>
    /// Default.aspx through the real host, as a user opens it, against the stand-in's sample data.
    /// </summary>
    public class SiteTests : IClassFixture<Site>
    {
        private readonly Site site;

        public SiteTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Takes the inner HTML of the table with the given id, then joins each row's two or three
        /// plain-text cells with spaces. For example,
        /// &lt;td&gt;Norway&lt;/td&gt;&lt;td&gt;42&lt;/td&gt;&lt;td&gt;95&lt;/td&gt; gives "Norway
        /// 42 95". Trimming removes the trailing space of a two-cell row, and a cell holding markup
        /// does not match.
        /// </summary>
        private static string[] Cells(string page, string table)
        {
            string rows = Regex.Match(page, "<table id=\"" + table + "\">(.*?)</table>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(rows, "<td>([^<]*)</td><td>([^<]*)</td>(?:<td>([^<]*)</td>)?")
                .Cast<Match>().Select(m => (m.Groups[1].Value + " " + m.Groups[2].Value + " " + m.Groups[3].Value).Trim()).ToArray();
        }

        [Fact]
        public void DefaultShowsTheProfilesTheGridAndTheSevenDayGraph()
        {
            string page = this.site.Page;

            Assert.Contains("<option value=\"ga:1001\">www.example.com</option>", page);
            Assert.Contains("<option value=\"ga:1002\">shop.example.com</option>", page);
            // The grid's sums of the sample data: country, visits and page views.
            Assert.Equal(new[] { "Norway 42 95", "Sweden 19 40", "Denmark 11 22" }, Cells(page, "grid"));
            // Pairs each number of days ago with that day's visits. For example, 6 days ago gives
            // that date as yyyyMMdd followed by " 9". Dates with no rows are not listed.
            Assert.Equal(new[] { 6, 4, 2, 1, 0 }.Zip(new[] { 9, 7, 5, 10, 20 }, (days, visits) =>
                DateTime.Today.AddDays(-days).ToString("yyyyMMdd") + " " + visits), Cells(page, "ctl00_main_analyticsGraph4"));
        }

        [Fact]
        public void RebindPlotsTheCheckedMetricsByTheCheckedDimensions()
        {
            string page = this.site.Page;
            NameValueCollection form = new NameValueCollection();
            // Copies every hidden field with its value HTML-decoded, so the postback carries the
            // page's view state and other hidden state.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            // Switches on the checkboxes whose link text is PageViews, Visits or Browser, which
            // makes two metrics and one dimension.
            foreach (Match m in Regex.Matches(page, "name=\"([^\"]+)\" type=\"checkbox\"[^>]*><a [^>]*>(PageViews|Visits|Browser)</a>"))
            {
                form[m.Groups[1].Value] = "on";
            }
            // Posting the button's name with its text makes the page treat the request as a click
            // on Rebind.
            form["ctl00$main$btnrebind"] = "Rebind";

            string answer = Encoding.UTF8.GetString(new WebClient().UploadValues(this.site.Address, form));

            // Six rows: the three browsers once for each checked metric.
            Assert.Equal(new[] { "Chrome 56", "Firefox 68", "Safari 33", "Chrome 24", "Firefox 30", "Safari 18" },
                Cells(answer, "ctl00_main_analyticsGraph"));
        }
    }
}
