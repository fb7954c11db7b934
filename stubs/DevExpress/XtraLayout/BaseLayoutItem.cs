// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// A cell of a layout control: its caption, its place (Location and Size, as the designer left
    /// them, or empty to stack below the others) and its visibility. The layout control arranges
    /// the items and draws their captions.
    /// </summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;
        private LayoutVisibility visibility;
        private bool textVisible = true;

        protected BaseLayoutItem()
        {
            AppearanceItemCaption.Changed += (s, e) => Invalidate();
        }

        public string Name { get; set; }

        public string Text { get => text; set { text = value; Invalidate(); } }

        public string CustomizationFormText { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Padding Padding { get; set; } = new Padding(5, 5, 2, 2);

        public LayoutVisibility Visibility { get => visibility; set { visibility = value; OnVisibilityChanged(); } }

        public bool TextVisible { get => textVisible; set { textVisible = value; Invalidate(); } }

        /// <summary>Width (and height) of the caption when TextAlignMode is CustomSize or the designer set it.</summary>
        public Size TextSize { get; set; }

        public TextAlignModeItem TextAlignMode { get; set; }

        public object Tag { get; set; }

        public bool AllowHotTrack { get; set; } = true;

        public bool AllowHtmlStringInCaption { get; set; }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Image Image { get; set; }

        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public LayoutItemOptionsToolTip OptionsToolTip { get; } = new LayoutItemOptionsToolTip();

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public LayoutGroup Parent { get; internal set; }

        public BaseLayoutItemViewInfo ViewInfo { get; } = new BaseLayoutItemViewInfo();

        /// <summary>The layout control that shows this item.</summary>
        public LayoutControl Owner => RootOwner ?? Parent?.Owner;

        internal LayoutControl RootOwner { get; set; }

        public bool IsHidden => visibility != LayoutVisibility.Always;

        public void BeginInit()
        {
        }

        public void EndInit() => Owner?.Relayout();

        protected virtual void OnVisibilityChanged() => Owner?.Relayout();

        internal void Invalidate() => Owner?.Invalidate();

        /// <summary>Height the item needs when stacked, for a given width.</summary>
        internal virtual int GetPreferredHeight(int width) => Padding.Height + Owner.CaptionHeight(this);

        /// <summary>Places the item, and the control it holds, in the given bounds.</summary>
        internal virtual void Arrange(Rectangle bounds, int captionWidth)
        {
            ViewInfo.BoundsRelativeToControl = bounds;
            var inner = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top, bounds.Width - Padding.Width, bounds.Height - Padding.Height);
            ViewInfo.LabelInfo.TextBounds = HasCaption ? new Rectangle(inner.X, inner.Y, captionWidth, inner.Height) : Rectangle.Empty;
            if (Image != null)
            {
                var imageX = (ImageAlignment == ContentAlignment.MiddleRight || ImageAlignment == ContentAlignment.TopRight) && HasCaption
                    ? inner.X + captionWidth - Image.Width
                    : inner.X;
                ViewInfo.LabelInfo.ImageBounds = new Rectangle(imageX, inner.Y + (inner.Height - Image.Height) / 2, Image.Width, Image.Height);
            }
            else
            {
                ViewInfo.LabelInfo.ImageBounds = Rectangle.Empty;
            }
        }

        /// <summary>Draws the caption and image.</summary>
        internal virtual void Paint(Graphics graphics)
        {
            if (Image != null)
            {
                graphics.DrawImage(Image, ViewInfo.LabelInfo.ImageBounds);
            }
            if (HasCaption)
            {
                var bounds = ViewInfo.LabelInfo.TextBounds;
                if (Image != null && ImageAlignment != ContentAlignment.MiddleRight && ImageAlignment != ContentAlignment.TopRight)
                {
                    bounds = new Rectangle(bounds.X + Image.Width + 2, bounds.Y, bounds.Width - Image.Width - 2, bounds.Height);
                }
                var color = AppearanceItemCaption.Options.UseForeColor ? AppearanceItemCaption.ForeColor : Owner.ForeColor;
                var flags = System.Windows.Forms.TextFormatFlags.EndEllipsis | (AppearanceItemCaption.TextOptions.VAlignment == VertAlignment.Top
                    ? System.Windows.Forms.TextFormatFlags.Top
                    : System.Windows.Forms.TextFormatFlags.VerticalCenter);
                System.Windows.Forms.TextRenderer.DrawText(graphics, CaptionText, CaptionFont, bounds, color, flags);
            }
        }

        internal virtual bool HasCaption => textVisible && !string.IsNullOrEmpty(text);

        internal string CaptionText => AllowHtmlStringInCaption ? System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty) : text;

        internal Font CaptionFont => AppearanceItemCaption.Options.UseFont ? AppearanceItemCaption.Font : Owner.Font;

        /// <summary>Hides or shows what the item holds.</summary>
        internal virtual void SetShown(bool shown)
        {
        }
    }
}
