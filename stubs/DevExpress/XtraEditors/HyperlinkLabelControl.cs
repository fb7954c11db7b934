// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Label drawn as a link; clicking it raises HyperlinkClick.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = Cursors.Hand;
            ForeColor = Color.Blue;
        }

        public event EventHandler HyperlinkClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, e);
        }
    }
}
