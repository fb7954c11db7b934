/*
 * Modal dialog that asks for a ban length in minutes; the caller reads Minutes once ShowDialog
 * returns OK.
 */
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Asks for how many minutes the players are banned.
    /// </summary>
    internal class BanPlayerForm : Form
    {
        /// <summary>
        /// Whole minutes from 1 to 525600, starting at 60; the control clamps typed values to this
        /// range.
        /// </summary>
        private readonly NumericUpDown minutes = new NumericUpDown { Name = "minutes", Minimum = 1, Maximum = 525600, Value = 60, Left = 130, Top = 12, Width = 100 };

        public BanPlayerForm(string players)
        {
            Text = "Ban " + players;
            Width = 300;
            Height = 130;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 50 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 50 };
            Controls.Add(new Label { Text = "Ban for, minutes", Left = 10, Top = 15, Width = 115 });
            Controls.Add(minutes);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter and Esc close the dialog with OK or Cancel through these buttons'
            // DialogResult.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The cast cannot overflow, as the control's range keeps the value well inside int.
        /// </summary>
        public int Minutes => (int)minutes.Value;
    }
}
