// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>When a cell editor's buttons are shown.</summary>
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowOnlyInEditor
    }
}
