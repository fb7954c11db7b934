// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Whether a form shows its icon in its title bar.</summary>
    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public bool ShowIcon
        {
            get => form.ShowIcon;
            set => form.ShowIcon = value;
        }
    }
}
