// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>Whether the user may edit cells, and how.</summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public TreeListEditorShowMode EditorShowMode { get; set; }
        public bool AutoChangeParent { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
    }
}
