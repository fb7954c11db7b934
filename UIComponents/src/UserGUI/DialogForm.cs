/*
 * Modal one-line prompt built in code. The constructor lays out a label, a text box, and OK and
 * Cancel buttons whose DialogResult values close the form. The caller reads EditText after
 * ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks for one line of text: OK returns DialogResult.OK with the text in EditText.
    /// </summary>
    public class DialogForm : BaseForm
    {
        private readonly TextEdit textEdit = new TextEdit { Location = new Point(12, 32), Width = 260 };

        public DialogForm(string caption, string label)
        {
            Text = caption;
            ClientSize = new Size(284, 100);
            var okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 66) };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 66) };
            Controls.AddRange(new Control[] { new LabelControl { Text = label, Location = new Point(12, 12) }, textEdit, okButton, cancelButton });
            // Enter presses OK and Esc presses Cancel, so the keyboard closes the dialog with the
            // same results as the buttons.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public string EditText => textEdit.Text;
    }
}
