// Stands in for DevExpress (XtraLayout.ViewInfo): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout.ViewInfo
{
    /// <summary>Where a group's border caption image was drawn.</summary>
    public class BorderInfo
    {
        public Rectangle CaptionImageBounds { get; internal set; }
    }
}
