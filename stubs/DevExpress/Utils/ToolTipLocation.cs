// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Where a hint is shown relative to its control.</summary>
    public enum ToolTipLocation
    {
        Default
    }
}
