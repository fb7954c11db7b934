// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the program's Windows Forms user controls.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Font = Utils.AppearanceObject.DefaultFont;
        }
    }
}
