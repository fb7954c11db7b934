// Stands in for DevExpress (XtraLayout.Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>When a layout item is shown; only Always shows it at run time.</summary>
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization
    }
}
