namespace Google.Analytics.Model.Feeds
{
    /// <summary>
    /// A profile of the account feed.
    /// </summary>
    public class AccountEntry : Entry
    {
        /// <summary>
        /// Gets or sets the profile's name.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the profile's table id, such as ga:1234, that data queries take.
        /// </summary>
        public string TableId { get; set; }
    }
}
