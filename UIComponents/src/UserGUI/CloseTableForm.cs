/*
 * A fixed-size modal dialog with a message, a checkbox and OK and Cancel buttons. The caller sets
 * Message, shows the form, then reads IsForced together with the dialog result.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks whether to close a game table; IsForced closes it even while a hand is being played.
    /// </summary>
    public class CloseTableForm : BaseForm
    {
        private const int PADDING = 12;

        private readonly LabelControl messageLabel;
        private readonly CheckEdit forcedCheckEdit;

        public CloseTableForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            // The client area is 360 by 130, and every control is placed at a fixed pixel position
            // inside it with a 12-pixel margin.
            ClientSize = new Size(360, 130);

            // The label keeps its 336-pixel width and grows only in height to fit the message; 12
            // + 336 leaves the same 12-pixel margin on the right.
            messageLabel = new LabelControl { Location = new Point(PADDING, PADDING), AutoSizeMode = LabelAutoSizeMode.Vertical, Width = 336 };
            forcedCheckEdit = new CheckEdit { Location = new Point(PADDING, 56), Width = 336, Text = "Close the table even if a game is in progress" };
            // Because each button has a DialogResult, a click closes the modal form with that
            // result and needs no handler.
            var okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 92), Width = 75 };
            // Cancel ends at 273 + 75 = 348, the same right edge as the label and checkbox.
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 92), Width = 75 };

            Controls.Add(messageLabel);
            Controls.Add(forcedCheckEdit);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter chooses OK and Escape chooses Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public string Message
        {
            get => messageLabel.Text;
            set => messageLabel.Text = value;
        }

        /// <summary>
        /// Read after the dialog closes; the checkbox keeps its state until the form is disposed.
        /// </summary>
        public bool IsForced => forcedCheckEdit.Checked;
    }
}
