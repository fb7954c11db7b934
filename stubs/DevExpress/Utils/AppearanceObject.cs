// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours, font, image and text options of a painted element. Setting a value also switches
    /// on its Use flag, and every change raises Changed so that the owner can repaint.
    /// </summary>
    public class AppearanceObject
    {
        private static Font defaultFont = System.Windows.Forms.Control.DefaultFont;
        private Color backColor;
        private Color foreColor;
        private Font font;
        private Image image;
        private object imageList;
        private int imageIndex = -1;

        public AppearanceObject()
        {
            TextOptions.Changed += (s, e) => { Options.UseTextOptions = true; OnChanged(); };
        }

        /// <summary>Font of every control whose appearance sets none.</summary>
        public static Font DefaultFont
        {
            get => defaultFont;
            set => defaultFont = value ?? System.Windows.Forms.Control.DefaultFont;
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }

        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }

        public Font Font { get => font ?? DefaultFont; set { font = value; Options.UseFont = true; OnChanged(); } }

        public Image Image { get => image; set { image = value; Options.UseImage = true; OnChanged(); } }

        public object ImageList { get => imageList; set { imageList = value; Options.UseImageList = true; OnChanged(); } }

        public int ImageIndex { get => imageIndex; set { imageIndex = value; Options.UseImageIndex = true; OnChanged(); } }

        /// <summary>The image to draw: the own image, else the indexed one of an image collection.</summary>
        public Image GetImage()
        {
            if (image != null)
            {
                return image;
            }
            var images = (imageList as ImageCollection)?.Images;
            return images != null && imageIndex >= 0 && imageIndex < images.Count ? images[imageIndex] : null;
        }

        /// <summary>Copies the settings that are switched on to a control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseBackColor && (backColor.A == 255 || !(control is System.Windows.Forms.TextBoxBase)))
            {
                control.BackColor = backColor;
            }
            if (Options.UseForeColor) control.ForeColor = foreColor;
            if (Options.UseFont)
            {
                control.Font = Font;
            }
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

    }
}
