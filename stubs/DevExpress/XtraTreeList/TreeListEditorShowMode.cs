// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>When a tree list opens a cell's editor.</summary>
    public enum TreeListEditorShowMode
    {
        Default,
        MouseDownFocused
    }
}
