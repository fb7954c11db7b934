/*
 * Builds a dialog in code whose editors are filled from a BLTransferLimits in the constructor. The
 * values are written back into that same object only when OK is clicked, so Cancel leaves it
 * untouched. The object is changed in place, and the caller reads ApplyToAll after ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    /// <summary>
    /// Dialog of the P2P transfer limits of one wallet; OK writes the values into the limits it was
    /// given.
    /// </summary>
    internal class EditTransferLimitsForm : Form
    {
        private readonly BLTransferLimits limits;
        private readonly CheckBox enabled = new CheckBox { Text = "Enabled", AutoSize = true };
        private readonly CheckBox sameWalletOnly = new CheckBox { Text = "Same wallet only", AutoSize = true };
        /// <summary>
        /// A Maximum of decimal.MaxValue sets no practical upper bound, and two decimal places suit
        /// money. Minimum stays at the NumericUpDown default of zero, so negative amounts cannot be
        /// entered.
        /// </summary>
        private readonly NumericUpDown maxSingleTransfer = new NumericUpDown { Maximum = decimal.MaxValue, DecimalPlaces = 2 };
        /// <summary>
        /// No decimal places are set, so only whole counts are entered, up to int.MaxValue; this
        /// keeps the int cast in OnOk in range.
        /// </summary>
        private readonly NumericUpDown transfersNumber = new NumericUpDown { Maximum = int.MaxValue };
        private readonly NumericUpDown transfersSum = new NumericUpDown { Maximum = decimal.MaxValue, DecimalPlaces = 2 };
        /// <summary>
        /// The period is limited to 0 through 3650 days.
        /// </summary>
        private readonly NumericUpDown periodDays = new NumericUpDown { Maximum = 3650 };
        private readonly CheckBox applyToAll = new CheckBox { Text = "Apply to all players", AutoSize = true };
        private readonly Button ok = new Button { Text = "OK" };
        /// <summary>
        /// Cancel closes the dialog through its DialogResult. OK has no DialogResult of its own and
        /// closes only when OnOk sets one.
        /// </summary>
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public EditTransferLimitsForm(BLTransferLimits limits)
        {
            this.limits = limits;
            Text = "P2P transfers limits";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AcceptButton = ok;
            CancelButton = cancel;

            // Two columns: AddRow places a caption next to its editor, the two check boxes share
            // the first row, and applyToAll spans both columns.
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(enabled);
            layout.Controls.Add(sameWalletOnly);
            AddRow(layout, "Max single transfer", maxSingleTransfer);
            AddRow(layout, "Transfers number for period", transfersNumber);
            AddRow(layout, "Transfers sum for period", transfersSum);
            AddRow(layout, "Period, days", periodDays);
            layout.Controls.Add(applyToAll);
            layout.SetColumnSpan(applyToAll, 2);
            layout.Controls.Add(ok);
            layout.Controls.Add(cancel);
            Controls.Add(layout);

            // Editors are loaded after the layout is built. Setting a NumericUpDown Value outside
            // its Minimum and Maximum throws ArgumentOutOfRangeException, so stored limits must
            // lie within the ranges set above. For example, a period of 4000 days fails here.
            enabled.Checked = limits.Enabled;
            sameWalletOnly.Checked = limits.SameWalletOnly;
            maxSingleTransfer.Value = limits.MaxSingleTransfer.Value;
            transfersNumber.Value = limits.TransfersNumberLimitForPeriod;
            transfersSum.Value = limits.TransfersLimitForPeriod.Value;
            periodDays.Value = limits.LimitPeriodDays;
            ok.Click += OnOk;
        }

        public bool ApplyToAll => applyToAll.Checked;

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        private void OnOk(object sender, EventArgs e)
        {
            limits.Enabled = enabled.Checked;
            limits.SameWalletOnly = sameWalletOnly.Checked;
            // Keeps the wallet already on the amount and falls back to the row's own Wallet when
            // the amount has none.
            limits.MaxSingleTransfer = new Money(maxSingleTransfer.Value, limits.MaxSingleTransfer.Wallet ?? limits.Wallet);
            limits.TransfersNumberLimitForPeriod = (int)transfersNumber.Value;
            limits.TransfersLimitForPeriod = new Money(transfersSum.Value, limits.TransfersLimitForPeriod.Wallet ?? limits.Wallet);
            limits.LimitPeriodDays = (int)periodDays.Value;
            // Assigning DialogResult closes the modal dialog, and this happens only after every
            // value has been written.
            DialogResult = DialogResult.OK;
        }
    }
}
