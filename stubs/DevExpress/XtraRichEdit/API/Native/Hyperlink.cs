// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A link over a range of a document.</summary>
    public class Hyperlink
    {
        internal Hyperlink(DocumentRange range)
        {
            Range = range;
        }

        public DocumentRange Range { get; }

        public string NavigateUri { get; set; }
    }
}
