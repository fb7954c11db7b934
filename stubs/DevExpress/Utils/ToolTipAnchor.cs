// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>What a button's hint is placed against.</summary>
    public enum ToolTipAnchor
    {
        Default
    }
}
