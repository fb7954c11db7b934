// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>How the line spacing of a paragraph is measured.</summary>
    public enum ParagraphLineSpacing
    {
        Single,
        Multiple
    }
}
