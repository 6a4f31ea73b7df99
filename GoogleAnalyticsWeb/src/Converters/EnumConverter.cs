using System;
using System.ComponentModel;
using System.Linq;

namespace Google.Analytics.Web.Converters
{
    /// <summary>
    /// Converts comma separated member names to an array of the enum T.
    /// </summary>
    public class EnumConverter<T> : CSVConverter
    {
        /// <summary>
        /// Parses each name; a name that is not a member of T throws.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value)
        {
            object returnValue = base.ConvertFrom(context, culture, value);
            string[] items = returnValue as string[];
            return items == null ? returnValue : items.Select(s => (T)Enum.Parse(typeof(T), s)).ToArray();
        }
    }
}
