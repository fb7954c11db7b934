// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Image of an editor button.</summary>
    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }
}
