// Stands in for DevExpress (Xpf.RichEdit): written from the callers in this project, not the vendor's code.
using System.Drawing;
using DevExpress.Portable;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>How a rich editor shows its document: padding, zoom and background.</summary>
    public class RichEditView
    {
        public PortablePadding Padding { get; set; }

        public float ZoomFactor { get; set; } = 1f;

        public Color BackColor { get; set; } = Color.White;
    }
}
