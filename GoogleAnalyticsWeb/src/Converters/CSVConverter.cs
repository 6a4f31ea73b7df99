using System;
using System.ComponentModel;
using System.Linq;

namespace Google.Analytics.Web.Converters
{
    /// <summary>
    /// Converts comma separated text to a string array of trimmed items and back.
    /// </summary>
    public class CSVConverter : TypeConverter
    {
        /// <summary>
        /// Text converts to an array.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Splits the text at commas and trims each item.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value)
        {
            string text = value as string;
            if (text != null)
            {
                return text.Split(',').Select(s => s.Trim()).ToArray();
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Joins a string array with commas.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
        {
            if (value is string[] && destinationType == typeof(string))
            {
                return string.Join(",", (string[])value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
