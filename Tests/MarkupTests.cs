/*
 * Turns markup text into property values through the converters that TypeDescriptor finds for the
 * controls' properties, as the page parser does. It also builds MetricsDropDown's children to
 * check the checkbox dropdowns made per group.
 */
using System.ComponentModel;
using System.Linq;
using Google.Analytics.Model.Queries;
using Google.Analytics.Web;
using Google.Analytics.Web.DropDowns;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Markup text turned into values through the converters the controls declare, and the
    /// dropdowns' groups.
    /// </summary>
    public class MarkupTests
    {
        private static object FromMarkup<T>(string property, string text)
        {
            // The converter comes from the property's TypeConverter attribute or its type's. The
            // string overload of ConvertFrom uses the current culture.
            return TypeDescriptor.GetProperties(typeof(T))[property].Converter.ConvertFrom(text);
        }

        [Fact]
        public void OrderTakesALeadingMinusAsDescendingNamesOfEitherEnumAndDropsUnknownNames()
        {
            // "-Visits" becomes Metrics.Visits, descending. " Country " is trimmed and becomes
            // Dimensions.Country. "Nope" names neither enum and is dropped, whereas the shown
            // EnumConverter would throw.
            Order[] order = (Order[])FromMarkup<AnalyticsGrid>("Order", "-Visits, Country ,Nope");

            Assert.Equal(new object[] { Metrics.Visits, Dimensions.Country }, order.Select(o => (object)o.Key));
            // Converting back joins the items with bare commas and takes the leading minus from
            // Order.ToString.
            Assert.Equal("-Visits,Country",
                TypeDescriptor.GetProperties(typeof(AnalyticsGrid))["Order"].Converter.ConvertToString(order));
        }

        [Fact]
        public void MetricsDimensionsAndGroupsBecomeArrays()
        {
            Assert.Equal(new[] { Metrics.Visits, Metrics.PageViews }, FromMarkup<AnalyticsGraph>("Metrics", "Visits, PageViews"));
            Assert.Equal(new[] { Dimensions.Date }, FromMarkup<AnalyticsGraph>("Dimensions", "Date"));
            // CSVConverter trims each item, so the spaces around the names are gone.
            Assert.Equal(new[] { "Goals", "Events" }, FromMarkup<MetricsDropDown>("Groups", " Goals , Events"));
        }

        [Fact]
        public void DropDownBuildsOneCheckboxDropdownPerGroupInTheGroupsFilter()
        {
            Built metrics = new Built { Groups = new[] { "Goals", "Events" } };
            metrics.Build();
            CheckboxDropdown[] dropDowns = metrics.Controls.OfType<CheckboxDropdown>().ToArray();

            // The dropdowns come out Events then Goals, though Groups lists Goals first. Their
            // order therefore does not follow the Groups filter.
            Assert.Equal(new[] { "Events", "Goals" }, dropDowns.Select(d => d.Title));
            Assert.Equal(new[] { "TotalEvents", "UniqueEvents", "EventValue" }, dropDowns[0].Children);
            Assert.Equal(15, dropDowns[1].Children.Length);

            Built all = new Built();
            all.Build();
            // With no Groups set, every group is built, giving 7 child controls.
            Assert.Equal(7, all.Controls.Count);
        }

        /// <summary>
        /// Built exposes the protected EnsureChildControls, so the children can be built without a
        /// page lifecycle.
        /// </summary>
        private class Built : MetricsDropDown
        {
            public void Build()
            {
                this.EnsureChildControls();
            }
        }
    }
}
