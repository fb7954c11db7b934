// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Side of the text a floating shape sits on.</summary>
    public enum ShapeHorizontalAlignment
    {
        None,
        Left,
        Center,
        Right
    }
}
