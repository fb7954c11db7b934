// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>The caption image of a layout item and where it sits.</summary>
    public class LayoutItemImageOptions
    {
        private readonly BaseLayoutItem item;

        internal LayoutItemImageOptions(BaseLayoutItem item)
        {
            this.item = item;
        }

        public Image Image { get => item.Image; set => item.Image = value; }

        public ContentAlignment Alignment { get => item.ImageAlignment; set => item.ImageAlignment = value; }
    }
}
