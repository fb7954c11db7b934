// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Layout item drawing a horizontal line.</summary>
    public class SimpleSeparator : BaseLayoutItem
    {
        public SimpleSeparator()
        {
            TextVisible = false;
            Padding = new Utils.Padding(0);
        }

        internal override int GetPreferredHeight(int width) => 2;

        internal override void Paint(Graphics graphics)
        {
            var bounds = ViewInfo.BoundsRelativeToControl;
            graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Top + bounds.Height / 2, bounds.Right, bounds.Top + bounds.Height / 2);
        }
    }
}
