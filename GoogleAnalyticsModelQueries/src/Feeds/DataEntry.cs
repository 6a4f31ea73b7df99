using System.Collections.Generic;
using Google.Analytics.Model.Feeds.Attributes;

namespace Google.Analytics.Model.Feeds
{
    /// <summary>
    /// A row of the data feed: the values of the asked dimensions and the sums of the asked metrics.
    /// </summary>
    public class DataEntry : Entry
    {
        /// <summary>
        /// Creates an empty row.
        /// </summary>
        public DataEntry()
        {
            this.Dimensions = new List<Dimension>();
            this.Metrics = new List<Metric>();
        }

        /// <summary>
        /// Gets the row's dimension values, in the order asked.
        /// </summary>
        public IList<Dimension> Dimensions { get; private set; }

        /// <summary>
        /// Gets the row's metric values, in the order asked.
        /// </summary>
        public IList<Metric> Metrics { get; private set; }
    }
}
