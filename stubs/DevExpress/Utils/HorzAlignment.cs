// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Horizontal alignment of text.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
