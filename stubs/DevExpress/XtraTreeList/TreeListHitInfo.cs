// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>The node and column at a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }
    }
}
