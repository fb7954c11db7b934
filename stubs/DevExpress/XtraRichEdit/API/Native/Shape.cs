// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture anchored at one character of a document; Size is in documents (1/300 inch).</summary>
    public class Shape
    {
        internal Shape(DocumentRange range)
        {
            Range = range;
        }

        public DocumentRange Range { get; }

        public SizeF Size { get; set; }

        public ShapeHorizontalAlignment HorizontalAlignment { get; set; }

        public PictureFormat PictureFormat { get; } = new PictureFormat();
    }
}
