using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Google.Analytics.Model.Queries
{
    /// <summary>
    /// A sort key: a metric or dimension and its direction.
    /// </summary>
    [TypeConverter(typeof(OrderConverter))]
    public class Order
    {
        /// <summary>
        /// Creates the sort key for a Metrics or Dimensions member.
        /// </summary>
        public Order(Enum key, SortDirection direction)
        {
            this.Key = key;
            this.Direction = direction;
        }

        /// <summary>
        /// Gets the metric or dimension sorted on.
        /// </summary>
        public Enum Key { get; private set; }

        /// <summary>
        /// Gets the direction of the sort.
        /// </summary>
        public SortDirection Direction { get; private set; }

        /// <summary>
        /// Gives the member's name, with a leading minus when descending.
        /// </summary>
        public override string ToString()
        {
            return (this.Direction == SortDirection.Descending ? "-" : string.Empty) + this.Key;
        }
    }

    /// <summary>
    /// Describes an Order by its constructor, so that a page compiler can write it back as code.
    /// </summary>
    public class OrderConverter : TypeConverter
    {
        /// <summary>
        /// An Order converts to an InstanceDescriptor.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Gives the constructor Order(Enum, SortDirection) with the order's values.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
            object value, Type destinationType)
        {
            Order order = value as Order;
            if (order != null && destinationType == typeof(InstanceDescriptor))
            {
                return new InstanceDescriptor(
                    typeof(Order).GetConstructor(new[] { typeof(Enum), typeof(SortDirection) }),
                    new object[] { order.Key, order.Direction });
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
