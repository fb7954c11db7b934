// Stands in for DevExpress (XtraLayout.ViewInfo): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout.ViewInfo
{
    /// <summary>Where a layout item was last placed, in its layout control's coordinates.</summary>
    public class BaseLayoutItemViewInfo
    {
        public Rectangle BoundsRelativeToControl { get; internal set; }

        public LabelInfo LabelInfo { get; } = new LabelInfo();

        public BorderInfo BorderInfo { get; } = new BorderInfo();
    }
}
