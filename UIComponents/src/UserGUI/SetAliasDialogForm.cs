/*
 * Modal alias prompt laid out in code. The caller says whether several objects are edited and
 * whether the current alias is empty, then shows the form and reads EditText when it returns OK.
 * The fixed border and hidden minimize and maximize boxes keep the dialog at its set size.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks for an alias. "Clear alias" closes with OK and an empty text, which removes the alias;
    /// it is offered unless a single object without an alias is edited.
    /// </summary>
    public class SetAliasDialogForm : BaseForm
    {
        private const int PADDING = 12;

        private readonly TextEdit aliasTextEdit;

        public SetAliasDialogForm(string caption, string message, bool multiObjectMode, bool aliasIsEmpty)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 120);

            var messageLabel = new LabelControl { Text = message, Location = new Point(PADDING, PADDING), AutoSizeMode = LabelAutoSizeMode.Vertical, Width = 356 };
            aliasTextEdit = new TextEdit { Location = new Point(PADDING, 44), Width = 356 };
            // Visible when several objects are edited or when the alias is not empty. For example,
            // one object with no alias hides the button.
            var clearButton = new SimpleButton { Text = "Clear alias", Location = new Point(PADDING, 82), Width = 90, Visible = multiObjectMode || !aliasIsEmpty };
            clearButton.Click += (sender, args) =>
            {
                // The text is emptied before DialogResult is set, so a caller that reads EditText
                // after the dialog closes gets the empty string, whatever was typed.
                EditText = string.Empty;
                DialogResult = DialogResult.OK;
            };
            var okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(212, 82), Width = 75 };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(293, 82), Width = 75 };

            Controls.Add(messageLabel);
            Controls.Add(aliasTextEdit);
            Controls.Add(clearButton);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter confirms the typed text and Esc cancels. The clear button is reached only by
            // clicking it or tabbing to it.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public string EditText
        {
            get => aliasTextEdit.Text;
            set => aliasTextEdit.Text = value;
        }

        public void SetEditTextMaxLength(int maxLength)
        {
            aliasTextEdit.Properties.MaxLength = maxLength;
        }
    }
}
