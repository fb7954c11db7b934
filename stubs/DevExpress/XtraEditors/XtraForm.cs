// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the program's Windows Forms forms.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Font = Utils.AppearanceObject.DefaultFont;
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }
}
