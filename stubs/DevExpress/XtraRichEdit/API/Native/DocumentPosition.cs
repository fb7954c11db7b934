// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A character offset in a document.</summary>
    public class DocumentPosition
    {
        private readonly int offset;

        internal DocumentPosition(int offset)
        {
            this.offset = offset;
        }

        public int ToInt() => offset;

        public override string ToString() => offset.ToString();
    }
}
