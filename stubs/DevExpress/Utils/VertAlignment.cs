// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Vertical alignment of text.</summary>
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
