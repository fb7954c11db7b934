/*
 * Edits a BLNewGameMachine in a two-column table of captions and editors, filled from the machine
 * when the dialog is built. The Save button first copies every editor back into the machine with
 * Fill. It then runs the Save action, which the caller supplies to check and send the machine.
 * Numbers are shown with the invariant culture and read back by Number, which also accepts a comma
 * as the decimal mark.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// The game machine dialog: its face, name, game, payout, bank, coin and switches; Save writes
    /// them into the machine and hands over to Save.
    /// </summary>
    internal class GameMachineForm : BaseForm
    {
        private readonly BLNewGameMachine machine;
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly ComboBoxEdit faceEdit = new ComboBoxEdit();
        private readonly TextEdit nameEdit = new TextEdit();
        private readonly ComboBoxEdit gameEdit = new ComboBoxEdit();
        private readonly TextEdit payoutEdit = new TextEdit();
        private readonly TextEdit bankEdit = new TextEdit();
        private readonly TextEdit coinEdit = new TextEdit();
        private readonly CheckEdit enableEdit = new CheckEdit { Text = "Enabled" };
        private readonly CheckEdit testModeEdit = new CheckEdit { Text = "Test mode" };
        private readonly CheckEdit jackpotEdit = new CheckEdit { Text = "Jackpot" };

        public GameMachineForm(BLNewGameMachine machine, IEnumerable<string> faces, IEnumerable<string> games)
        {
            this.machine = machine;
            Width = 400;
            Height = 380;
            // The choice lists are filled before the current values are put into the editors.
            foreach (string face in faces)
                faceEdit.Properties.Items.Add(face);
            foreach (string game in games)
                gameEdit.Properties.Items.Add(game);
            faceEdit.EditValue = machine.Face;
            nameEdit.Text = machine.MachineName;
            gameEdit.EditValue = machine.GameName;
            // Written as invariant text, so Number reads the same value back when nothing is
            // typed.
            payoutEdit.Text = machine.BankPayoutPercent.ToString(CultureInfo.InvariantCulture);
            bankEdit.Text = machine.BankAmount.Value.ToString(CultureInfo.InvariantCulture);
            coinEdit.Text = machine.CoinValue.Value.ToString(CultureInfo.InvariantCulture);
            enableEdit.Checked = machine.Enable;
            testModeEdit.Checked = machine.TestMode;
            jackpotEdit.Checked = machine.UseJackpot;
            Row("Face", faceEdit);
            Row("Game machine name", nameEdit);
            Row("Game", gameEdit);
            Row("Bank payout %", payoutEdit);
            Row("Bank amount", bankEdit);
            Row("Coin value", coinEdit);
            // An empty caption keeps the two-column pattern for the check boxes and the button.
            Row("", enableEdit);
            Row("", testModeEdit);
            Row("", jackpotEdit);
            var saveButton = new SimpleButton { Text = "Save" };
            saveButton.Click += (sender, e) =>
            {
                // Fill runs before Save, so Save sees the edited values. A null Save leaves the
                // machine filled but does nothing else.
                Fill();
                Save?.Invoke();
            };
            Row("", saveButton);
            Controls.Add(table);
        }

        public Action Save { get; set; }

        /// <summary>
        /// A number that cannot be read is taken as 0; amounts keep the wallet they had.
        /// </summary>
        private void Fill()
        {
            // EditValue is null when nothing is chosen, so Face or GameName can come back null.
            machine.Face = (string)faceEdit.EditValue;
            machine.MachineName = nameEdit.Text;
            machine.GameName = (string)gameEdit.EditValue;
            // Parsed as a decimal and cast to double, so "97,5" becomes 97.5.
            machine.BankPayoutPercent = (double)Number(payoutEdit);
            // Only the amount changes: a new Money with the old wallet replaces the old one.
            machine.BankAmount = new Money(Number(bankEdit), machine.BankAmount.Wallet);
            machine.CoinValue = new Money(Number(coinEdit), machine.CoinValue.Wallet);
            machine.Enable = enableEdit.Checked;
            machine.TestMode = testModeEdit.Checked;
            machine.UseJackpot = jackpotEdit.Checked;
        }

        private static decimal Number(TextEdit edit)
        {
            // A comma is read as the decimal mark, so "12,50" gives 12.50. Unreadable text gives
            // 0, the value TryParse leaves.
            decimal.TryParse(edit.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
            return value;
        }

        private void Row(string caption, Control control)
        {
            // Every editor, check box and button gets the same width.
            control.Width = 200;
            table.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            table.Controls.Add(control);
        }
    }
}
