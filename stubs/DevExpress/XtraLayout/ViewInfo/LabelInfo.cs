// Stands in for DevExpress (XtraLayout.ViewInfo): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout.ViewInfo
{
    /// <summary>Where an item's caption text and image were drawn.</summary>
    public class LabelInfo
    {
        public Rectangle TextBounds { get; internal set; }

        public Rectangle ImageBounds { get; internal set; }
    }
}
