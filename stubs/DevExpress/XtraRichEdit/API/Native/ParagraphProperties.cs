// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Paragraph formatting: line spacing.</summary>
    public class ParagraphProperties
    {
        public ParagraphLineSpacing? LineSpacingType { get; set; }

        /// <summary>Line height as a multiple of the font's, when LineSpacingType is Multiple.</summary>
        public float? LineSpacingMultiplier { get; set; }
    }
}
