// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: a value per column, a check state, a tag and child nodes.</summary>
    public class TreeListNode
    {
        private readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        private CheckState checkState;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Nodes = new TreeListNodes(treeList);
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        public object Tag { get; set; }

        public bool Expanded { get; set; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool HasChildren => Nodes.Count > 0;

        /// <summary>
        /// True only for the focused node, and there is no setter. In DevExpress, several nodes can
        /// be selected at once when multiple selection is on, and Selected can also be set.
        /// </summary>
        public bool Selected => TreeList.FocusedNode == this;

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                checkState = value;
                TreeList.RefreshNode(this);
            }
        }

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public object this[TreeListColumn column]
        {
            get => GetValue(column);
            set => SetValue(column, value);
        }

        public object GetValue(TreeListColumn column) => column != null && values.TryGetValue(column, out var value) ? value : null;

        public void SetValue(TreeListColumn column, object value)
        {
            values[column] = value;
            TreeList.RefreshNode(this);
        }
    }
}
