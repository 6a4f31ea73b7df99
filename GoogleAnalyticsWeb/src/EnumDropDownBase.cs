/*
 * Builds one CheckboxDropdown for each group of an enum's public members, where a member's group
 * is the text of its Group attribute. It then reads the checked members back as enum values.
 * CreateChildControls collects the groups through GetListItems and keeps only the groups named in
 * Groups when that list is non-empty. OnLoad forces the child controls to be created.
 * SelectedItems turns each checked node's text back into a value with Enum.Parse, which works
 * because every node is labelled with a field name.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Reflection;
using Google.Analytics.Model.Queries;
using System.Linq;
using System.Collections;
using System.Web.UI.WebControls;
using Google.Analytics.Web.Converters;
namespace Google.Analytics.Web
{
    /// <summary>
    /// This should not be used for project secondary dimensions as it won't filter the ones that are non-segmentable.
    /// </summary>
    public abstract class EnumDropDownBase<T> : Control
    {
        [System.ComponentModel.TypeConverter(typeof(CSVConverter))]
        public string[] Groups { get; set; }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            Type enumType = typeof(T);
            // A null Groups is treated as an empty list, which means no group is filtered out.
            IDictionary<string, IList<string>> groups = GetListItems(enumType, Groups ?? new string[0]);

            foreach (var group in groups)
            {
                Controls.Add(new CheckboxDropdown()
                {
                    Title = group.Key,
                    Children = group.Value.ToArray()
                });
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The dropdowns are created during load, so they are in the control tree before
            // rendering or SelectedItems uses them.
            this.EnsureChildControls();
        }

        private static IDictionary<string, IList<string>> GetListItems(Type enumType, string[] groups)
        {
            if (!enumType.IsEnum)
            {
                throw new ApplicationException("GetListItems does not support non-enum types");
            }

            // The sorted dictionary orders groups by their title text, so the dropdowns are added
            // in that order. Members without a Group attribute share one group.
            IDictionary<string, IList<string>> dropDowns = new SortedDictionary<string, IList<string>>();

            // Enum members are the public static fields. The instance field that holds the
            // underlying value is excluded.
            foreach (var field in enumType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField))
            {
                string groupText = string.Empty;
                // If more than one Group attribute is returned, the last one enumerated decides
                // the group.
                foreach (var attribute in field.GetCustomAttributes(typeof(Group), true))
                {
                    var attr = attribute as Group;
                    if (attr != null)
                    {
                        groupText = attr.Text;
                    }
                }

                // For example, with Groups = {"Time"}, a member grouped under "Geo" is skipped,
                // and so are members that have no Group attribute.
                if (groups.Length > 0 && !groups.ToList().Contains(groupText))
                {
                    continue;
                }

                if (!dropDowns.ContainsKey(groupText))
                {
                    dropDowns.Add(groupText, new List<string> { field.Name });
                }
                else
                {
                    dropDowns[groupText].Add(field.Name);
                }
            }

            return dropDowns;
        }

        public IList<T> SelectedItems
        {
            get
            {
                IList<T> results = new List<T>();

                foreach (var control in Controls)
                {
                    var checkBoxControl = control as CheckboxDropdown;

                    if (checkBoxControl != null)
                    {
                        foreach (TreeNode node in checkBoxControl.SelectedItems)
                        {
                            // Every group built here has at least one member, so root nodes carry
                            // no checkbox and only member names reach this parse. A text that is
                            // not a member name would make Enum.Parse throw.
                            results.Add((T)Enum.Parse(typeof(T), node.Text));
                        }
                    }
                }
                return results;
            }
        }
    }
}
