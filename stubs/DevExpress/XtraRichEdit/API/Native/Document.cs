// Stands in for DevExpress (XtraRichEdit.API.Native): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>
    /// Text of a rich editor with a font size per character, links over ranges and pictures at
    /// object characters. Ranges handed out follow later edits.
    /// </summary>
    public class Document
    {
        internal const char OBJECT_CHARACTER = '\uFFFC';
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<float> fontSizes = new List<float>();
        private readonly List<WeakReference> trackedRanges = new List<WeakReference>();

        public Document()
        {
            Hyperlinks = new HyperlinkCollection(this);
            Shapes = new ShapeCollection(this);
            Selection = Track(0, 0);
        }

        public HyperlinkCollection Hyperlinks { get; }

        public ShapeCollection Shapes { get; }

        public CharacterProperties DefaultCharacterProperties { get; } = new CharacterProperties(null, 11f);

        public ParagraphProperties DefaultParagraphProperties { get; } = new ParagraphProperties();

        internal DocumentRange Range => new DocumentRange(0, text.Length);

        public string Text
        {
            get => text.ToString();
            set
            {
                Delete(Range);
                InsertText(0, value ?? string.Empty);
            }
        }

        private DocumentRange selection;

        /// <summary>The selected range; setting it keeps it within the text.</summary>
        public DocumentRange Selection
        {
            get => selection;
            set
            {
                int start = Math.Max(0, Math.Min(value.StartOffset, text.Length));
                selection = Track(start, Math.Max(0, Math.Min(value.Length, text.Length - start)));
            }
        }

        public string GetText(DocumentRange range) => text.ToString(range.StartOffset, range.Length);

        public DocumentRange AppendText(string value)
        {
            int start = text.Length;
            InsertText(start, value ?? string.Empty);
            return Track(start, (value ?? string.Empty).Length);
        }

        /// <summary>Replaces the text of a range; the range then covers the new text.</summary>
        public void Replace(DocumentRange range, string value)
        {
            int start = range.StartOffset;
            int length = range.Length;
            value = value ?? string.Empty;
            float size = length > 0 ? fontSizes[start] : start > 0 ? fontSizes[start - 1] : DefaultCharacterProperties.FontSize ?? 11f;
            text.Remove(start, length).Insert(start, value);
            fontSizes.RemoveRange(start, length);
            fontSizes.InsertRange(start, Enumerable.Repeat(size, value.Length));
            foreach (var tracked in Live())
            {
                if (ReferenceEquals(tracked, range) || (tracked.StartOffset == start && tracked.Length == length))
                {
                    tracked.Length = value.Length;
                }
                else
                {
                    tracked.Shift(start, -length);
                    tracked.Shift(start, value.Length);
                }
            }
            Shapes.RemoveEmpty();
        }

        public void Delete(DocumentRange range)
        {
            int start = range.StartOffset;
            int length = range.Length;
            text.Remove(start, length);
            fontSizes.RemoveRange(start, length);
            foreach (var tracked in Live())
            {
                tracked.Shift(start, -length);
            }
            Shapes.RemoveEmpty();
        }

        /// <summary>Starts changing the formatting of a range; EndUpdateCharacters applies the changes.</summary>
        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            var sizes = fontSizes.Skip(range.StartOffset).Take(range.Length).Distinct().ToList();
            float? size = range.Length == 0
                ? (range.StartOffset > 0 ? fontSizes[range.StartOffset - 1] : DefaultCharacterProperties.FontSize)
                : sizes.Count == 1 ? sizes[0] : (float?)null;
            return new CharacterProperties(range, size);
        }

        /// <summary>
        /// Only FontSize is written back to the characters, so any other formatting set on the
        /// properties is ignored, whereas DevExpress applies every character property that was
        /// changed.
        /// </summary>
        public void EndUpdateCharacters(CharacterProperties properties)
        {
            if (properties.FontSize == properties.OriginalFontSize || properties.FontSize == null)
            {
                return;
            }
            for (int i = properties.Range.StartOffset; i < properties.Range.EndOffset; i++)
            {
                fontSizes[i] = properties.FontSize.Value;
            }
        }

        /// <summary>The font size of each character, for a view to draw.</summary>
        public float GetFontSize(int offset) => fontSizes[offset];

        internal void InsertText(int offset, string value)
        {
            float size = offset > 0 ? fontSizes[offset - 1] : DefaultCharacterProperties.FontSize ?? 11f;
            text.Insert(offset, value);
            fontSizes.InsertRange(offset, Enumerable.Repeat(size, value.Length));
            foreach (var tracked in Live())
            {
                tracked.Shift(offset, value.Length);
            }
        }

        internal DocumentRange Track(int start, int length)
        {
            var range = new DocumentRange(start, length);
            trackedRanges.Add(new WeakReference(range));
            return range;
        }

        internal void Untrack(DocumentRange range) => trackedRanges.RemoveAll(r => ReferenceEquals(r.Target, range));

        internal static bool Overlaps(DocumentRange a, DocumentRange b)
        {
            if (b.Length == 0)
            {
                return b.StartOffset >= a.StartOffset && b.StartOffset < a.EndOffset;
            }
            return a.StartOffset < b.EndOffset && b.StartOffset < a.EndOffset;
        }

        private List<DocumentRange> Live()
        {
            trackedRanges.RemoveAll(r => !r.IsAlive);
            return trackedRanges.Select(r => r.Target as DocumentRange).Where(r => r != null).ToList();
        }
    }
}
