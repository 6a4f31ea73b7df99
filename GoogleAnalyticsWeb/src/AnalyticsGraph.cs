using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Google.Analytics.Web.Converters;
using Google.Analytics.Model;
using Google.Analytics.Model.Queries;
using Unity;
using Google.Analytics.Common;
using Google.Analytics.BusinessLogic;
using System.Drawing;
using System.Collections.Generic;

namespace Google.Analytics.Web
{
    /// <summary>
    /// Displays Google Analytic account data in an asp:chart.
    /// </summary>
    public class AnalyticsGraph : Chart
    {
        // The view state key for the authState.
        private const string authKey = "authKey";

        // Shared source of colors for new series.
        private static readonly Random random = new Random();

        // Holds the container with the application dependencies.
        private UnityContainer analyticsContainer;
        /// <summary>
        /// Gets the container with the application dependencies.
        /// </summary>
        public UnityContainer AnalyticsContainer
        {
            get
            {
                if (null == this.analyticsContainer)
                {
                    this.analyticsContainer =
                        (UnityContainer)this.Page.Application["Google.Analytics"];

                    if (null == this.analyticsContainer)
                    {
                        throw new AnalyticsException(ExceptionText.InvalidUnityContainer);
                    }
                }
                return this.analyticsContainer;
            }
        }

        /// <summary>
        /// Gets or sets the authenticated state.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AuthState Authentication
        {
            get
            {
                return (AuthState)this.ViewState[authKey];
            }
            set
            {
                this.ViewState[authKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the account id for which to retrieve data.
        /// </summary>
        public string AccountID { get; set; }

        /// <summary>
        /// Gets or sets the collection of the metrics to use for the query.
        /// </summary>
        [TypeConverter(typeof(EnumConverter<Metrics>))]
        public Metrics[] Metrics { get; set; }

        /// <summary>
        /// Gets or sets the collection of dimensions to use for the query.
        /// </summary>
        [TypeConverter(typeof(EnumConverter<Dimensions>))]
        public Dimensions[] Dimensions { get; set; }

        /// <summary>
        /// Gets or sets the sort order for the query.
        /// </summary>
        [TypeConverter(typeof(SortConverter))]
        public Order[] Order { get; set; }

        /// <summary>
        /// Gets or sets a value for filtering the results.
        /// </summary>
        public string Filter { get; set; }

        // Seed the start date to one month ago to match the Google default.
        private DateTime startDate = DateTime.Now.AddMonths(-1);
        /// <summary>
        /// Defaults to one month prior to the current date.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        // Seed the end date to current to match the Google default.
        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// Defaults to the current date.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        /// <summary>
        /// Used to bind and display data.
        /// </summary>
        public override void DataBind()
        {
            
            // The auth state is read first and passed by ref; GetData may hand back a changed
            // state.
            AuthState state = this.Authentication;

            DataManager dataManager =
                    this.AnalyticsContainer.Resolve<DataManager>();

            // Pull the data.
            IList<Model.Feeds.DataEntry> data =
                dataManager.GetData(ref state,
                    this.AccountID, this.Dimensions, this.Metrics, this.Filter,
                        this.Order, this.StartDate, this.EndDate);

            // The possibly updated state is stored back in view state so the next request reuses
            // it.
            this.Authentication = state;

            // Iterate through the entries.
            for (int i = 0; i < data.Count; i++)
            {
                Model.Feeds.DataEntry entry = data[i];   
                // Only the first dimension labels the x axis; with no dimensions the point falls
                // back to the metric name, so a single totals row gives one point per metric.
                string x = entry.Dimensions == null || entry.Dimensions.Count == 0 ? null : entry.Dimensions[0].Value;

                // Check if there are enough Series on the graph to plot all metrics.
                if (this.Series.Count < entry.Metrics.Count)
                {
                    // Create as many series as we need.
                    int missing = entry.Metrics.Count - this.Series.Count;
                    // Series are only ever added, never removed, so the chart keeps as many series
                    // as the widest row seen; series declared in markup count toward that number.
                    for (int j = 0; j < missing; j++)
                    {
                        // Each added series copies the chart type of the first series, so a type
                        // set in markup on Series[0] carries to all added ones.
                        this.Series.Add(this.CreateSerie());
                    }
                }

                // Get a handle to the serie metric value.
                for (int j = 0; j < entry.Metrics.Count; j++)
                {
                    Model.Feeds.Attributes.Metric m = entry.Metrics[j];

                    // Metric j goes to series j, which exists after the top-up above, except for
                    // single-series chart types where every metric goes to Series[0].
                    Series serie = this.GetSerie(j);
                    // Points are appended, not replaced, so calling DataBind twice on the same
                    // chart adds the rows again.
                    serie.Points.AddXY(x == null ? m.Name : x, m.Value);
                }
            }

            // Finally, bind.
            base.DataBind();
        }

        // This method attempts to create a new Serie based upon existing properties on the
        // chart (like coloring).
        private Series CreateSerie()
        {
            // Colour is random per series; the border uses the same colour so the fill shows no
            // outline.
            Series serie = new Series();
            serie.Color = GetRandomColor();
            serie.BorderColor = serie.Color;
            // With no series yet the type defaults to Bar; otherwise it follows Series[0].
            serie.ChartType = 
                this.Series.Count == 0 || this.Series[0] == null ?
                    SeriesChartType.Bar :
                    this.Series[0].ChartType;
            return serie;
        }

        // This method will only grab the first serie for the graph types that only use Series[0].
        // For graph types that use all Series values, it will use the passed in value to determine
        // which serie to use for the metric.
        private Series GetSerie(int i)
        {
            bool useFirst = false;
            // This reads Series[0], so it requires at least one series; DataBind adds one before
            // calling here whenever a row has a metric.
            Series referenceSerie = this.Series[0];
            List<SeriesChartType> firstOnly = new List<SeriesChartType>() 
            {  
                SeriesChartType.Pie,
                SeriesChartType.Doughnut,
                SeriesChartType.Polar,
                SeriesChartType.Pyramid,
                SeriesChartType.Funnel
            };

            // Pie, Doughnut, Polar, Pyramid and Funnel draw only one series, so all values are put
            // on the first.
            foreach (SeriesChartType s in firstOnly)
            {
                if (s == referenceSerie.ChartType)
                {
                    useFirst = true;
                }
            }

            return useFirst ? this.Series[0] : this.Series[i];
        }

        // This method gives us a semi-random color effect.
        private static Color GetRandomColor()
        {
            // Random is not thread-safe and this instance is static and shared across requests, so
            // calls are serialised.
            lock (random)
            {
                // Next(0, 255) excludes 255, so each channel ranges from 0 to 254.
                return Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
            }
        }
    }
}
