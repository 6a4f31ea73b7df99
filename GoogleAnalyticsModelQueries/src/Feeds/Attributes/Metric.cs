namespace Google.Analytics.Model.Feeds.Attributes
{
    /// <summary>
    /// A metric of a data row, such as ga:visits, and its sum.
    /// </summary>
    public class Metric
    {
        /// <summary>
        /// Gets or sets the metric's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the metric's value.
        /// </summary>
        public double Value { get; set; }
    }

    /// <summary>
    /// A dimension of a data row, such as ga:country, and its value.
    /// </summary>
    public class Dimension
    {
        /// <summary>
        /// Gets or sets the dimension's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the dimension's value.
        /// </summary>
        public string Value { get; set; }
    }
}
