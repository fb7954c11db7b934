// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>What part of a tree list is at a point.</summary>
    public enum HitInfoType
    {
        None,
        Cell,
        Column,
        NodeCheckBox
    }
}
