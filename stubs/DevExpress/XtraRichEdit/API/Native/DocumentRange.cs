// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>
    /// A run of characters of a document. Ranges handed out by the document move with its text:
    /// inserting or deleting before a range shifts it, and inside it grows or shrinks it.
    /// </summary>
    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            StartOffset = start;
            Length = length;
        }

        internal int StartOffset { get; set; }

        public int Length { get; internal set; }

        internal int EndOffset => StartOffset + Length;

        public DocumentPosition Start => new DocumentPosition(StartOffset);

        public DocumentPosition End => new DocumentPosition(EndOffset);

        public bool Contains(DocumentPosition position) => position.ToInt() >= StartOffset && position.ToInt() <= EndOffset;

        /// <summary>Moves the range for text inserted (positive count) or deleted (negative) at an offset.</summary>
        internal void Shift(int offset, int count)
        {
            if (count > 0)
            {
                if (offset < StartOffset) StartOffset += count;
                else if (offset < EndOffset || (offset == EndOffset && Length == 0)) Length += count;
                return;
            }
            int deletedEnd = offset - count;
            int newStart = StartOffset <= offset ? StartOffset : StartOffset >= deletedEnd ? StartOffset + count : offset;
            int end = EndOffset <= offset ? EndOffset : EndOffset >= deletedEnd ? EndOffset + count : offset;
            StartOffset = newStart;
            Length = end - newStart;
        }
    }
}
