// Stand-in for the Google Analytics service (the ClientLogin sign-in and the Data Export API's
// account and data feeds), which can't be had here. It computes every answer from its sample
// data file and listens on 127.0.0.1 only. Usage: mono AnalyticsServer.exe PORT [DATA_FILE]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace AnalyticsServer
{
    internal static class Program
    {
        private const string authPrefix = "GoogleLogin auth=";
        private static readonly XNamespace atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace dxp = "http://schemas.google.com/analytics/2009";

        // Each user line's fields: e-mail, password, profile table id, profile title.
        private static readonly List<string[]> users = new List<string[]>();
        private static readonly List<Row> rows = new List<Row>();
        // The tokens given out, each with the e-mail it was given to.
        private static readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

        private class Row
        {
            public string TableId;
            public DateTime Date;
            public Dictionary<string, string> Dimensions;
            public Dictionary<string, double> Metrics;
        }

        private static void Main(string[] args)
        {
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-data.txt");
            foreach (string line in File.ReadAllLines(file).Where(l => !l.StartsWith("#") && l.Trim().Length > 0))
            {
                string[] fields = line.Split('|');
                if (fields[0] == "user")
                {
                    users.Add(fields.Skip(1).ToArray());
                }
                else
                {
                    rows.Add(new Row
                    {
                        TableId = fields[1],
                        Date = DateTime.Today.AddDays(-int.Parse(fields[2], CultureInfo.InvariantCulture)),
                        Dimensions = Pairs(fields[3]).ToDictionary(p => p[0], p => p[1]),
                        Metrics = Pairs(fields[4]).ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture))
                    });
                }
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string body = Answer(context.Request, ref status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = body.StartsWith("<") ? "application/atom+xml" : "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static IEnumerable<string[]> Pairs(string text)
        {
            return text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='));
        }

        private static string[] List(string text)
        {
            return (text ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Answer(HttpListenerRequest request, ref int status)
        {
            string path = request.Url.AbsolutePath;
            if (path.EndsWith("/ClientLogin"))
            {
                return SignIn(request, ref status);
            }

            string auth = request.Headers["Authorization"] ?? string.Empty;
            string email;
            if (!auth.StartsWith(authPrefix) || !tokens.TryGetValue(auth.Substring(authPrefix.Length), out email))
            {
                status = 401;
                return "Token invalid";
            }
            if (path.EndsWith("/accounts/default"))
            {
                return Feed(users.Where(u => u[0] == email).Select(u =>
                    new XElement(atom + "entry", new XElement(atom + "title", u[3]), new XElement(dxp + "tableId", u[2]))));
            }
            if (path.EndsWith("/data"))
            {
                return Data(request, email, ref status);
            }
            status = 404;
            return "Not found";
        }

        // ClientLogin: the form's Email and Passwd must be those of a user line.
        private static string SignIn(HttpListenerRequest request, ref int status)
        {
            string form = new StreamReader(request.InputStream).ReadToEnd();
            Dictionary<string, string> fields = form.Split('&').Select(p => p.Split('='))
                .ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : string.Empty);
            string email, password;
            fields.TryGetValue("Email", out email);
            fields.TryGetValue("Passwd", out password);
            if (!users.Any(u => u[0] == email && u[1] == password))
            {
                status = 403;
                return "Error=BadAuthentication\n";
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = email;
            return "SID=" + Guid.NewGuid().ToString("N") + "\nLSID=" + Guid.NewGuid().ToString("N") + "\nAuth=" + token + "\n";
        }

        // The data feed: the profile's rows inside the dates and the filter, grouped by the asked
        // dimensions, the asked metrics summed, sorted by the sort keys, then by the dimensions.
        private static string Data(HttpListenerRequest request, string email, ref int status)
        {
            string ids = request.QueryString["ids"];
            string[] dimensions = List(request.QueryString["dimensions"]);
            string[] metrics = List(request.QueryString["metrics"]);
            string[] sort = List(request.QueryString["sort"]);
            string filter = request.QueryString["filters"] ?? string.Empty;
            if (metrics.Length == 0)
            {
                status = 400;
                return "Request must specify at least one metric";
            }
            if (!users.Any(u => u[0] == email && u[2] == ids))
            {
                status = 403;
                return "User does not have permission to access profile " + ids;
            }
            DateTime start = DateTime.ParseExact(request.QueryString["start-date"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            DateTime end = DateTime.ParseExact(request.QueryString["end-date"], "yyyy-MM-dd", CultureInfo.InvariantCulture);

            // Every matching row is returned at once, whereas the real Data Export API pages
            // results with start-index and max-results, 1000 rows by default.
            var results = rows.Where(r => r.TableId == ids && r.Date >= start && r.Date <= end && Matches(r, filter))
                .GroupBy(r => string.Join("\n", dimensions.Select(d => Value(r, d))))
                .Select(g => new
                {
                    Key = g.Key,
                    Dimensions = dimensions.Select(d => Value(g.First(), d)).ToArray(),
                    Metrics = metrics.Select(m => g.Sum(r => r.Metrics.ContainsKey(m) ? r.Metrics[m] : 0)).ToArray()
                })
                .ToList();
            results.Sort((a, b) =>
            {
                foreach (string key in sort)
                {
                    string name = key.TrimStart('-');
                    int m = Array.IndexOf(metrics, name), d = Array.IndexOf(dimensions, name);
                    int c = m >= 0 ? a.Metrics[m].CompareTo(b.Metrics[m])
                        : d >= 0 ? string.CompareOrdinal(a.Dimensions[d], b.Dimensions[d]) : 0;
                    if (c != 0)
                    {
                        return key.StartsWith("-") ? -c : c;
                    }
                }
                return string.CompareOrdinal(a.Key, b.Key);
            });

            // Every metric is given the type integer here, whereas the real feed types each metric
            // by kind, such as percent, time or currency.
            return Feed(results.Select(r => new XElement(atom + "entry",
                new XElement(atom + "title", string.Join(" | ", r.Dimensions)),
                dimensions.Select((d, i) => new XElement(dxp + "dimension", new XAttribute("name", d), new XAttribute("value", r.Dimensions[i]))),
                metrics.Select((m, i) => new XElement(dxp + "metric", new XAttribute("name", m), new XAttribute("type", "integer"),
                    new XAttribute("value", r.Metrics[i].ToString(CultureInfo.InvariantCulture)))))));
        }

        // A filter is empty, ga:name==value or ga:name!=value.
        private static bool Matches(Row row, string filter)
        {
            // Only a single == or != condition is understood, and a filter with neither matches
            // every row. The real API also takes operators such as =~, =@, > and <, and combines
            // conditions with commas and semicolons.
            int i = filter.IndexOf("==");
            int j = filter.IndexOf("!=");
            if (i > 0)
            {
                return Value(row, filter.Substring(0, i)) == filter.Substring(i + 2);
            }
            return j <= 0 || Value(row, filter.Substring(0, j)) != filter.Substring(j + 2);
        }

        private static string Value(Row row, string dimension)
        {
            switch (dimension)
            {
                case "ga:date": return row.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                case "ga:year": return row.Date.ToString("yyyy", CultureInfo.InvariantCulture);
                case "ga:month": return row.Date.ToString("MM", CultureInfo.InvariantCulture);
                case "ga:day": return row.Date.ToString("dd", CultureInfo.InvariantCulture);
            }
            string value;
            return row.Dimensions.TryGetValue(dimension, out value) ? value : "(not set)";
        }

        private static string Feed(IEnumerable<XElement> entries)
        {
            return new XDocument(new XElement(atom + "feed", new XAttribute(XNamespace.Xmlns + "dxp", dxp), entries)).ToString();
        }
    }
}
