using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Dialog form of the client: opens over the form that shows it, in the client's font, and
    /// Escape closes it.
    /// </summary>
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            KeyPreview = true;
            Font = AppearanceObject.DefaultFont;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Escape && !e.Handled && CancelButton == null)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
