using System;

namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// Tags a metric or dimension with the category it belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class Group : Attribute
    {
        /// <summary>
        /// Creates the attribute with the category's name.
        /// </summary>
        public Group(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// Gets the category's name.
        /// </summary>
        public string Text { get; private set; }
    }
}
