// Stands in for DevExpress (XtraLayout.Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Hints of a layout item: over its caption, and over its caption image.</summary>
    public class LayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }

        public string IconToolTip { get; set; }
    }
}
