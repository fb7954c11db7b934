// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Kind of value a format string applies to.</summary>
    public enum FormatType
    {
        None,
        Numeric
    }
}
