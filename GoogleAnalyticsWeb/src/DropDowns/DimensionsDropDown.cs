/*
 * Offers the Dimensions enum members as checkbox dropdowns, grouped by attribute.
 */
using Google.Analytics.Model.Queries;

namespace Google.Analytics.Web.DropDowns
{
    public class DimensionsDropDown : EnumDropDownBase<Dimensions>
    {
    }
}
