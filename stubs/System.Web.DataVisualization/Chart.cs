// Stand-in for the asp:Chart renderer (System.Web.DataVisualization), which neither Mono nor NuGet
// serves: only the members AnalyticsGraph calls. It draws no picture; it renders each series'
// points as a plain HTML table, so a page shows what was plotted.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    /// <summary>
    /// The kinds of chart a series can be drawn as.
    /// </summary>
    public enum SeriesChartType
    {
        Bar,
        Column,
        Line,
        Pie,
        Doughnut,
        Polar,
        Pyramid,
        Funnel
    }

    /// <summary>
    /// A plotted point.
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// Gets or sets the point's x value.
        /// </summary>
        public object XValue { get; set; }

        /// <summary>
        /// Gets or sets the point's y value.
        /// </summary>
        public double YValue { get; set; }
    }

    /// <summary>
    /// The points of a series.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Appends a point.
        /// </summary>
        public void AddXY(object xValue, double yValue)
        {
            this.Add(new DataPoint { XValue = xValue, YValue = yValue });
        }
    }

    /// <summary>
    /// A series of points drawn in one colour and chart type.
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Creates an empty series.
        /// </summary>
        public Series()
        {
            this.Points = new DataPointCollection();
        }

        /// <summary>
        /// Gets or sets the fill colour.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the border colour.
        /// </summary>
        public Color BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the kind of chart.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        /// <summary>
        /// Gets the series' points.
        /// </summary>
        public DataPointCollection Points { get; private set; }
    }

    /// <summary>
    /// The series of a chart.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
    }

    /// <summary>
    /// A chart control; renders a table with a header row for each series and a row for each point.
    /// </summary>
    public class Chart : WebControl
    {
        /// <summary>
        /// Creates a chart with no series.
        /// </summary>
        public Chart()
            : base(HtmlTextWriterTag.Table)
        {
            this.Series = new SeriesCollection();
        }

        /// <summary>
        /// Gets the chart's series.
        /// </summary>
        public SeriesCollection Series { get; private set; }

        /// <summary>
        /// Writes the series and their points as table rows.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < this.Series.Count; i++)
            {
                Series serie = this.Series[i];
                writer.Write("<tr><th colspan=\"2\" style=\"color:{0}\">Series {1} ({2})</th></tr>",
                    ColorTranslator.ToHtml(serie.Color), i, serie.ChartType);
                foreach (DataPoint point in serie.Points)
                {
                    writer.Write("<tr><td>{0}</td><td>{1}</td></tr>",
                        HttpUtility.HtmlEncode(Convert.ToString(point.XValue)), point.YValue);
                }
            }
        }
    }
}
