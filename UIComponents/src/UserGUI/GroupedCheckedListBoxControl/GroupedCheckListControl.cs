/*
 * Two-level check list built on a WinForms TreeView. SetItems rebuilds the group nodes and item
 * nodes from a dictionary, OnAfterCheck keeps group and item checks in step as the user clicks,
 * and GetCheckedItems collects the Tag of every checked item node. Both SetItems and OnAfterCheck
 * use the updating flag. While it is set, checks made in code neither re-enter the handler nor
 * raise ItemCheckChanged. A label replaces the tree whenever no group has an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    /// <summary>
    /// Check list of items in groups: checking a group checks all its items, and ItemsNotFoundText
    /// stands in place of the list when there is nothing to choose.
    /// </summary>
    public class GroupedCheckListControl : XtraUserControl, ILayoutIntegratedControl
    {
        private const int LIST_HEIGHT = 150;

        private readonly TreeView treeView;
        private readonly Label emptyLabel;
        /// <summary>
        /// True while checks are set in code. OnAfterCheck then returns at once, so a programmatic
        /// change neither cascades again nor fires ItemCheckChanged.
        /// </summary>
        private bool updating;

        public GroupedCheckListControl()
        {
            treeView = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, HideSelection = false };
            treeView.AfterCheck += OnAfterCheck;
            emptyLabel = new Label { Dock = DockStyle.Fill, Visible = false };
            Controls.Add(treeView);
            Controls.Add(emptyLabel);
            Height = LIST_HEIGHT;
        }

        public event EventHandler ItemCheckChanged;

        public string ItemsNotFoundText
        {
            get => emptyLabel.Text;
            set => emptyLabel.Text = value;
        }

        public VertAlignment ItemCaptionVertAlignment => VertAlignment.Top;

        public string ToolTip
        {
            set => ToolTipController.DefaultController.SetToolTip(treeView, value);
        }

        /// <summary>
        /// Shows the groups and their items, the given ones checked.
        /// </summary>
        public void SetItems(IReadOnlyDictionary<object, IReadOnlyList<object>> groups, IEnumerable<object> checkedItems)
        {
            // Items are matched by their Equals and GetHashCode. A null collection of checked
            // items leaves everything unchecked.
            var checkedSet = new HashSet<object>(checkedItems ?? Enumerable.Empty<object>());
            updating = true;
            treeView.BeginUpdate();
            try
            {
                treeView.Nodes.Clear();
                foreach (var group in groups ?? new Dictionary<object, IReadOnlyList<object>>())
                {
                    var groupNode = treeView.Nodes.Add(Convert.ToString(group.Key));
                    foreach (var item in group.Value)
                    {
                        groupNode.Nodes.Add(new TreeNode(Convert.ToString(item)) { Tag = item, Checked = checkedSet.Contains(item) });
                    }

                    // A group is checked only when it has items and all of them are checked. An
                    // empty group stays unchecked, because All over no nodes would be true.
                    groupNode.Checked = groupNode.Nodes.Count > 0 && groupNode.Nodes.Cast<TreeNode>().All(node => node.Checked);
                    groupNode.Expand();
                }
            }
            finally
            {
                treeView.EndUpdate();
                updating = false;
            }

            // Also true when there are no groups at all, or only groups without items. For
            // example, a single group A with an empty list shows the label.
            var empty = treeView.Nodes.Cast<TreeNode>().All(node => node.Nodes.Count == 0);
            emptyLabel.Visible = empty;
            treeView.Visible = !empty;
        }

        /// <summary>
        /// The checked items, in list order.
        /// </summary>
        public IReadOnlyList<object> GetCheckedItems()
        {
            return treeView.Nodes.Cast<TreeNode>()
                .SelectMany(group => group.Nodes.Cast<TreeNode>())
                .Where(node => node.Checked)
                .Select(node => node.Tag)
                .ToList();
        }

        private void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (updating)
            {
                return;
            }

            updating = true;
            try
            {
                // A group node was clicked, so its check is copied to every item. Each copy raises
                // AfterCheck, which is ignored because updating is set.
                if (e.Node.Parent == null)
                {
                    foreach (TreeNode child in e.Node.Nodes)
                    {
                        child.Checked = e.Node.Checked;
                    }
                }
                else
                {
                    // An item was clicked. The group becomes checked when its last unchecked item
                    // is checked, and unchecked as soon as any item is cleared.
                    e.Node.Parent.Checked = e.Node.Parent.Nodes.Cast<TreeNode>().All(node => node.Checked);
                }
            }
            finally
            {
                updating = false;
            }

            // Raised once per user click, after the cascade, so listeners see the final state.
            ItemCheckChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
