// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Alignment, wrapping and trimming of an appearance's text.</summary>
    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;
        private Trimming trimming;

        public event EventHandler Changed;

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; OnChanged(); } }

        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; OnChanged(); } }

        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; OnChanged(); } }

        public Trimming Trimming { get => trimming; set { trimming = value; OnChanged(); } }

        /// <summary>The alignment as a content alignment, Default counting as near and centred.</summary>
        public ContentAlignment ToContentAlignment()
        {
            int column = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
