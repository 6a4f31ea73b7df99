/*
 * Sends HTTP requests to the analytics service and turns its Atom replies into feed objects.
 * Authenticate posts the credentials as a form and puts the returned Auth token into the state.
 * GetAccountFeed and GetDataFeed send that token with each GET, so sign-in has to come first for
 * the feeds to be authorised. Both feed methods use GetEntries, which parses the reply and gives
 * the atom entry elements for them to map into AccountEntry or DataEntry objects. Every request
 * goes through Send, which turns an error reply that has a body into an AnalyticsException
 * carrying that body's text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

using Google.Analytics.BusinessLogic.IDataAccess;
using Google.Analytics.Common;
using Google.Analytics.Model;
using Google.Analytics.Model.Feeds;
using Google.Analytics.Model.Feeds.Attributes;
using Google.Analytics.Model.Queries;

namespace Google.Analytics.DataAccess
{
    /// <summary>
    /// Speaks the Google Analytics Data Export API: the ClientLogin sign-in, the account feed and
    /// the data feed.
    /// </summary>
    public class AnalyticsDa : IAnalyticsDa
    {
        /// <summary>
        /// Namespace of the Atom elements read from replies: entry and title.
        /// </summary>
        private static readonly XNamespace atom = "http://www.w3.org/2005/Atom";
        /// <summary>
        /// Namespace of the analytics elements read from replies: tableId, dimension and metric.
        /// </summary>
        private static readonly XNamespace dxp = "http://schemas.google.com/analytics/2009";

        private readonly string loginAddress;
        private readonly string feedsAddress;

        /// <summary>
        /// Creates the data access for the sign-in address and the address the feeds lie under.
        /// </summary>
        public AnalyticsDa(string loginAddress, string feedsAddress)
        {
            this.loginAddress = loginAddress;
            this.feedsAddress = feedsAddress.TrimEnd('/');
        }

        /// <summary>
        /// Signs in with the state's Email and Password; the returned state holds the token.
        /// </summary>
        public AuthState Authenticate(AuthState state)
        {
            // AuthState is a struct, so the state here is a copy; callers must keep the returned
            // value to get the token.
            string form = "Email=" + Uri.EscapeDataString(state.Email ?? string.Empty)
                + "&Passwd=" + Uri.EscapeDataString(state.Password ?? string.Empty)
                + "&accountType=GOOGLE&service=analytics&source=Google.Analytics.Web";
            // Only a line starting with Auth= changes the state; if no such line comes back, the
            // token keeps its earlier value.
            foreach (string line in this.Send(this.loginAddress, null, form).Split('\n'))
            {
                if (line.StartsWith("Auth="))
                {
                    // Substring(5) drops the "Auth=" prefix, and Trim removes a trailing '\r' left
                    // by splitting on '\n' alone.
                    state.QueryAuthenticationToken = line.Substring(5).Trim();
                }
            }
            return state;
        }

        /// <summary>
        /// Gets the profiles of the signed-in user.
        /// </summary>
        public AccountFeed GetAccountFeed(AccountQuery query)
        {
            AccountFeed feed = new AccountFeed();
            foreach (XElement entry in this.GetEntries(this.feedsAddress + "/accounts/default", query.State))
            {
                feed.Entries.Add(new AccountEntry
                {
                    Title = (string)entry.Element(atom + "title"),
                    TableId = (string)entry.Element(dxp + "tableId")
                });
            }
            return feed;
        }

        /// <summary>
        /// Gets the rows of the query's profile, dimensions, metrics, sort, filter and dates.
        /// </summary>
        public DataFeed GetDataFeed(DataQuery query)
        {
            // A null order gives no sort keys; a descending key on a member named PageViews
            // becomes "-ga:pageViews".
            IEnumerable<string> sort = (query.Order ?? new Order[0])
                .Select(o => (o.Direction == SortDirection.Descending ? "-" : string.Empty) + ToName(o.Key));
            // Invariant culture keeps the dates as yyyy-MM-dd whatever the thread's culture is.
            // Only ids and filters are escaped. An empty or null list leaves its parameter empty,
            // for example "&sort=&".
            string address = string.Format(CultureInfo.InvariantCulture,
                "{0}/data?ids={1}&dimensions={2}&metrics={3}&sort={4}&filters={5}&start-date={6:yyyy-MM-dd}&end-date={7:yyyy-MM-dd}",
                this.feedsAddress, Uri.EscapeDataString(query.AccountID ?? string.Empty),
                string.Join(",", (query.Dimensions ?? new Dimensions[0]).Select(d => ToName(d))),
                string.Join(",", (query.Metrics ?? new Metrics[0]).Select(m => ToName(m))),
                string.Join(",", sort), Uri.EscapeDataString(query.Filter ?? string.Empty),
                query.StartDate, query.StopDate);

            DataFeed feed = new DataFeed();
            foreach (XElement element in this.GetEntries(address, query.State))
            {
                DataEntry entry = new DataEntry();
                foreach (XElement d in element.Elements(dxp + "dimension"))
                {
                    entry.Dimensions.Add(new Dimension { Name = (string)d.Attribute("name"), Value = (string)d.Attribute("value") });
                }
                foreach (XElement m in element.Elements(dxp + "metric"))
                {
                    entry.Metrics.Add(new Metric
                    {
                        Name = (string)m.Attribute("name"),
                        Value = double.Parse((string)m.Attribute("value"), CultureInfo.InvariantCulture)
                    });
                }
                feed.Entries.Add(entry);
            }
            return feed;
        }

        // The API's name of a metric or dimension: ga: and the member's name, first letter lower.
        private static string ToName(Enum value)
        {
            string name = value.ToString();
            return "ga:" + char.ToLowerInvariant(name[0]) + name.Substring(1);
        }

        // Gets a feed with the state's token and gives its entries.
        private IEnumerable<XElement> GetEntries(string address, AuthState state)
        {
            string xml = this.Send(address, state.QueryAuthenticationToken, null);
            // Only entry elements that sit directly under the root element in the Atom namespace
            // are returned.
            return XDocument.Parse(xml).Root.Elements(atom + "entry");
        }

        // Sends a GET, or a form POST when a form is given; an error answer throws its text.
        private string Send(string address, string token, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
            if (token != null)
            {
                // Only the feed calls pass a token; the sign-in call passes null, so it is sent
                // without this header.
                request.Headers[HttpRequestHeader.Authorization] = "GoogleLogin auth=" + token;
            }
            try
            {
                // A null form means a plain GET, and the body is only written for a POST.
                if (form != null)
                {
                    byte[] body = Encoding.UTF8.GetBytes(form);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                {
                    return Read(response);
                }
            }
            catch (WebException e)
            {
                // With no response, for example when the connection fails, the original
                // WebException is rethrown unchanged.
                if (e.Response == null)
                {
                    throw;
                }
                // The error response is disposed after its body has been read into the exception
                // message.
                using (e.Response)
                {
                    throw new AnalyticsException(Read(e.Response));
                }
            }
        }

        /// <summary>
        /// Reads the whole response body as text and disposes the reader, which in turn closes the
        /// response stream.
        /// </summary>
        private static string Read(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
