// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Whether text wraps to new lines.</summary>
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }
}
