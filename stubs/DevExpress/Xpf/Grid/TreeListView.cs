// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    /// <summary>View showing a data control's rows as a tree, one node per row handle.</summary>
    public class TreeListView : DataViewBase
    {
        public bool IsSearchPanelVisible { get; private set; }

        public void ShowSearchPanel(bool moveFocusToSearch) => IsSearchPanelVisible = true;

        public void HideSearchPanel() => IsSearchPanelVisible = false;

        /// <summary>The node of a row handle; null when the handle names no row.</summary>
        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            var row = DataControl?.GetRow(rowHandle);
            return row == null ? null : new TreeListNode(row);
        }

        /// <summary>The row whose element holds the given element, and whether it is the expand toggle.</summary>
        public TreeListViewHitInfo CalcHitInfo(DependencyObject element)
        {
            var parents = LayoutTreeHelper.GetVisualParents(element).ToList();
            var rowData = parents.OfType<FrameworkElement>().Select(e => e.DataContext).OfType<TreeListRowData>().FirstOrDefault();
            int handle = rowData == null || DataControl == null ? int.MinValue : DataControl.Rows.IndexOf(rowData.Row);
            return new TreeListViewHitInfo(handle, parents.OfType<ToggleButton>().Any());
        }

    }
}
