using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Google.Analytics.Model.Queries;

namespace Google.Analytics.Web.Converters
{
    /// <summary>
    /// Converts strings to enums and vice versa.  Supports the minus sign for
    /// descending dimensions and metrics like: -Metrics.PageViews
    /// </summary>
    public class SortConverter : CSVConverter
    {
        /// <summary>
        /// Converts the sort order array of dimensions and metrics to a comma separated list.
        /// Supports the minus sign for descending dimensions and metrics.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
        {
            // Each Order is written with its own ToString and joined by commas; an empty array
            // gives an empty string.
            if (value is Order[] && destinationType == typeof(string))
            {
                Order[] orders = (Order[])value;
                StringBuilder sb = new StringBuilder();
                foreach (Order o in orders) 
                {
                    sb.Append(o + ",");
                }

                // The last character is the trailing comma added after every item, so it is cut
                // off.
                return sb.Length > 0 ? sb.ToString(0, sb.Length - 1) : string.Empty;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Converts comma separated list of string to an array of Metrics or Dimensions
        /// with sort direction.
        /// Supports the minus sign for descending dimensions and metrics like: -Metrics.PageViews
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value)
        {
            // The base converter splits the text; only an array result is taken as a list of items
            // to map, anything else passes through unchanged.
            object returnValue = base.ConvertFrom(context, culture, value);
            if (returnValue is Array)
            {
                List<Order> results = new List<Order>();
                // The cast assumes the base returns string[]; another array type would throw here.
                foreach (string item in ((string[])returnValue))
                {
                    // A leading minus means descending, for example "-PageViews" gives PageViews
                    // descending and "Visits" gives Visits ascending.
                    SortDirection direction =
                        item.StartsWith("-") ? SortDirection.Descending : SortDirection.Ascending;

                    string s = item.StartsWith("-") ? item.Substring(1) : item;

                    System.Enum o = null;
                    // Names are matched case-sensitively against the enums; if a name exists in
                    // both Metrics and Dimensions, the Dimensions value wins because it is checked
                    // second.
                    if (Enum.IsDefined(typeof(Metrics), s))
                    {
                        o = (Metrics)Enum.Parse(typeof(Metrics), s);
                    }

                    if (Enum.IsDefined(typeof(Dimensions), s))
                    {
                        o = (Dimensions)Enum.Parse(typeof(Dimensions), s);
                    }
                    
                    // Names matching neither enum are dropped silently rather than raising an
                    // error, so a misspelt sort key just disappears.
                    if (o != null)
                    {
                        results.Add(new Order(o, direction));
                    }
                }
                return results.ToArray();
            }

            return returnValue;
        }
    }
}
