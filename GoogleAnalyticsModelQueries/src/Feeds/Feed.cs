using System.Collections.Generic;

namespace Google.Analytics.Model.Feeds
{
    /// <summary>
    /// A feed's entries.
    /// </summary>
    public abstract class Feed
    {
        /// <summary>
        /// Creates an empty feed.
        /// </summary>
        protected Feed()
        {
            this.Entries = new List<Entry>();
        }

        /// <summary>
        /// Gets the feed's entries.
        /// </summary>
        public IList<Entry> Entries { get; private set; }
    }

    /// <summary>
    /// The account feed; its entries are AccountEntry.
    /// </summary>
    public class AccountFeed : Feed
    {
    }

    /// <summary>
    /// The data feed; its entries are DataEntry.
    /// </summary>
    public class DataFeed : Feed
    {
    }
}
