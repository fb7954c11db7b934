// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Label whose Appearance sets its colours, font, image and text alignment, optionally drawing a
    /// line. In Vertical size mode it keeps its width and grows to the height of its wrapped text.
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private ImageAlignToText imageAlignToText;
        private bool lineVisible;
        private LineLocation lineLocation;
        private Color lineColor = SystemColors.ControlDark;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// StyleController is only stored; its appearance is never applied in this stub, unlike
        /// DevExpress, where a style controller supplies the label's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }

        /// <summary>
        /// AllowHtmlString is only stored; the text is always drawn as plain text in this stub,
        /// unlike DevExpress, where true makes the label render its HTML-like tags.
        /// </summary>
        public bool AllowHtmlString { get; set; }

        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public ImageAlignToText ImageAlignToText { get => imageAlignToText; set { imageAlignToText = value; ApplyAppearance(); } }

        public bool LineVisible { get => lineVisible; set { lineVisible = value; Invalidate(); } }

        public LineLocation LineLocation { get => lineLocation; set { lineLocation = value; Invalidate(); } }

        public Color LineColor { get => lineColor; set { lineColor = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (lineVisible)
            {
                int y = lineLocation == LineLocation.Top ? 0 : lineLocation == LineLocation.Bottom ? Height - 1 : Height / 2;
                using (var pen = new Pen(lineColor))
                {
                    e.Graphics.DrawLine(pen, 0, y, Width, y);
                }
            }
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
            {
                var size = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
                Height = size.Height + Padding.Vertical;
            }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions)
            {
                TextAlign = Appearance.TextOptions.ToContentAlignment();
                AutoEllipsis = Appearance.TextOptions.Trimming == Trimming.EllipsisCharacter;
            }
            Image = Appearance.GetImage();
            ImageAlign = imageAlignToText == ImageAlignToText.RightCenter ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (Image != null && imageAlignToText != ImageAlignToText.None)
            {
                Padding = imageAlignToText == ImageAlignToText.RightCenter ? new Padding(0, 0, Image.Width + 2, 0) : new Padding(Image.Width + 2, 0, 0, 0);
            }
        }
    }
}
