// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    /// <summary>View showing a data control's rows as a tree of nodes, one node per row handle.</summary>
    public class TreeListView : DataViewBase
    {
        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();

        public bool IsSearchPanelVisible { get; private set; }

        public void ShowSearchPanel(bool moveFocusToSearch) => IsSearchPanelVisible = true;

        public void HideSearchPanel() => IsSearchPanelVisible = false;

        /// <summary>The node of a row handle, searching the tree depth first in shown order.</summary>
        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            var row = DataControl?.GetRow(rowHandle);
            return row == null ? null : Flatten(Nodes).FirstOrDefault(node => Equals(node.Content, row));
        }

        /// <summary>The row whose element holds the given element, and whether it is the expand toggle.</summary>
        public TreeListViewHitInfo CalcHitInfo(DependencyObject element)
        {
            var parents = LayoutTreeHelper.GetVisualParents(element).ToList();
            var rowData = parents.OfType<FrameworkElement>().Select(e => e.DataContext).OfType<TreeListRowData>().FirstOrDefault();
            int handle = rowData == null || DataControl == null ? int.MinValue : DataControl.Rows.IndexOf(rowData.Row);
            return new TreeListViewHitInfo(handle, parents.OfType<ToggleButton>().Any());
        }

        private static IEnumerable<TreeListNode> Flatten(IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var child in Flatten(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
