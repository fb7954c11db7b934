// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid
{
    /// <summary>What of a tree list is under an element: the row, and whether its expand button.</summary>
    public class TreeListViewHitInfo
    {
        public TreeListViewHitInfo(int rowHandle, bool inNodeExpandButton)
        {
            RowHandle = rowHandle;
            InNodeExpandButton = inNodeExpandButton;
        }

        public int RowHandle { get; }

        public bool InNodeExpandButton { get; }
    }
}
