/*
 * Builds a composite control that shows a TreeView with one root node labelled by Title and one
 * child node for each entry in Children, and renders it inside a one-row table. Title and Children
 * are kept in ViewState, so they carry across postbacks. Only leaf nodes get checkboxes, and
 * SelectedItems returns the tree's checked nodes. The tree is created in CreateChildControls, so
 * it must have run before SelectedItems is read or the control is rendered.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Web.UI.HtmlControls;
using Google.Analytics.Web.Converters;

namespace Google.Analytics.Web
{
    /// <summary>
    /// A composite control that is used to act as a checkbox dropdown. For us this control, pass in a 
    /// title and an array of children that will populate the check box list
    /// </summary>
    [
    DefaultProperty("Text"),
    ToolboxData("<{0}:CheckboxDropdown runat=\"server\"> </{0}:CheckboxDropdown>")
    ]
    public class CheckboxDropdown : CompositeControl
    {
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("Extending the DropDown control"),
        Localizable(true)
        ]
        public virtual string Title
        {
            get
            {
                object title = this.ViewState["Title"];
                return title == null ? "No Title" : (string)title;
            }
            set
            {
                this.ViewState["Title"] = value;
            }
        }

        [System.ComponentModel.TypeConverter(typeof(CSVConverter))]
        public string[] Children
        {
            get
            {
                var children = this.ViewState["Children"];
                // If Children was never set, this returns an empty array, and CreateChildControls
                // then builds a tree with only the root node.
                return children == null ? new string[0] : (string[])children;
            }
            set
            {
                this.ViewState["Children"] = value;
            }
        }

        private TreeView treeView;

        public TreeNodeCollection SelectedItems
        {
            get
            {
                // treeView is assigned only in CreateChildControls, so reading this earlier throws
                // a NullReferenceException.
                return this.treeView.CheckedNodes;
            }
        }

        protected override void CreateChildControls()
        {
            this.treeView = new TreeView
            {
                ExpandImageUrl = "~/Images/dropdown.gif",
                CssClass = "treeviewCss",
                CollapseImageUrl = "~/Images/dropdown.gif",
                ShowCheckBoxes = TreeNodeTypes.Leaf //Only the leaf nodes get checkboxes
            };

            // When Children has entries, the root is a parent node and gets no checkbox, so
            // CheckedNodes holds only child entries. When Children is empty, the root is itself a
            // leaf and does get a checkbox.
            var root = new TreeNode(this.Title);
            foreach (var item in this.Children)
            {
                var node = new TreeNode(item);
                node.SelectAction = TreeNodeSelectAction.Select;
                root.ChildNodes.Add(node);
            }
            this.treeView.Nodes.Add(root);
            this.Controls.Add(treeView);
        }

        [
        Category("Action"),
        Description("Raised when the user checks.")
        ]
        protected void TreeView_TreeNodeCheckChanged(Object sender, TreeNodeEventArgs e)
        {
        }

        [
        Description("Raised when the user collapses the treeview."),
        Category("Action")
        ]
        protected void TreeView_TreeNodeCollapsed(Object sender, TreeNodeEventArgs e)
        {
        }       

        protected override void Render(HtmlTextWriter writer)
        {
            // This is called before the table tag is opened, so the control's own attributes, such
            // as id and CssClass, are written onto the table element.
            AddAttributesToRender(writer);

            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");

            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            this.treeView.RenderControl(writer);
            // Each RenderEndTag closes the most recently opened tag: first the tree's cell, then,
            // after an empty second cell, the row and the table.
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }
}
