// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>
    /// Character formatting of a range, between BeginUpdateCharacters and EndUpdateCharacters.
    /// FontSize is null when the range mixes sizes; setting it applies it to the whole range.
    /// </summary>
    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range, float? fontSize)
        {
            Range = range;
            FontSize = fontSize;
            OriginalFontSize = fontSize;
        }

        public float? FontSize { get; set; }

        /// <summary>Extra space between characters, in points.</summary>
        public float? Spacing { get; set; }

        internal DocumentRange Range { get; }

        internal float? OriginalFontSize { get; }
    }
}
