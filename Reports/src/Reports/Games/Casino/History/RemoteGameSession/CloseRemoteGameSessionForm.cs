/*
 * Builds a two-column dialog at run time for closing a remote game session. Read-only rows show
 * the player, system, game, start date and buy-in. Each amount editor writes its value back into
 * the bean at once, raises the bean's PayoutChanged and redraws the payout label from the bean's
 * Payout. OK calls the bean's Save and closes only when Save returns true; Cancel closes without
 * saving.
 */
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    /// <summary>
    /// Dialog closing a remote game session: the session's amounts are edited, the payout follows
    /// them, and OK hands the bean to its Save callback.
    /// </summary>
    internal class CloseRemoteGameSessionForm : Form
    {
        /// <summary>
        /// The bean is shared with the editors: every edit changes it directly, so it already holds
        /// the edited values when Save runs.
        /// </summary>
        private readonly RemoteGameSessionBean bean;
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
        private readonly Label payoutLabel = new Label { AutoSize = true };

        public CloseRemoteGameSessionForm(RemoteGameSessionBean bean)
        {
            this.bean = bean;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;

            // Rows are added top to bottom in call order; each AddRow claims the next table row.
            AddRow("Player", new Label { Text = bean.PlayerNickname, AutoSize = true });
            AddRow("Remote system", new Label { Text = bean.RemoteSystem, AutoSize = true });
            AddRow("Game", new Label { Text = bean.Game, AutoSize = true });
            AddRow("Start date", new Label { Text = bean.StartDate.ToString(bean.FormatProvider), AutoSize = true });
            AddRow("Buy-in", new Label { Text = Convert.ToString(bean.BuyIn, bean.FormatProvider), AutoSize = true });
            BetEdit = AddAmount("Bet", bean.Bet, v => bean.Bet = v);
            BonusBetEdit = AddAmount("Bonus bet", bean.BonusBet, v => bean.BonusBet = v);
            GameBonusBetEdit = AddAmount("Game bonus bet", bean.GameBonusBet, v => bean.GameBonusBet = v);
            WinEdit = AddAmount("Win", bean.Win, v => bean.Win = v);
            HouseRevenueEdit = AddAmount("House revenue", bean.HouseRevenue, v => bean.HouseRevenue = v);
            // The handler is attached after Text is set, so filling the box with the bean's
            // comment does not write it back.
            CommentEdit = new TextBox { Text = bean.Comment, Multiline = true, Width = 200, Height = 50 };
            CommentEdit.TextChanged += (s, e) => bean.Comment = CommentEdit.Text;
            AddRow("Comment", CommentEdit);
            AddRow("Payout (" + bean.CurrencyCode + ")", payoutLabel);
            // Called after all the amount rows exist, so the label shows the payout of the amounts
            // as loaded before any edit.
            ShowPayout();

            OkButton = new Button { Text = "OK" };
            OkButton.Click += (s, e) =>
            {
                // When Save returns false the dialog stays open with the edits kept.
                if (bean.Save())
                {
                    Close();
                }
            };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AddRow(null, OkButton);
            // RowCount - 1 is the row AddRow just created for OK, so Cancel sits beside OK in the
            // second column.
            table.Controls.Add(cancelButton, 1, table.RowCount - 1);
            cancelButton.Click += (s, e) => Close();
            // Setting CancelButton makes Esc press this button.
            CancelButton = cancelButton;
            Controls.Add(table);
        }

        public NumericUpDown BetEdit { get; }

        public NumericUpDown BonusBetEdit { get; }

        public NumericUpDown GameBonusBetEdit { get; }

        public NumericUpDown WinEdit { get; }

        public NumericUpDown HouseRevenueEdit { get; }

        public TextBox CommentEdit { get; }

        public Button OkButton { get; }

        public string PayoutText => payoutLabel.Text;

        private NumericUpDown AddAmount(string caption, decimal value, Action<decimal> set)
        {
            // The object initializer sets Minimum and Maximum before Value. The default 0 to 100
            // range would otherwise reject a value such as -5 or 250. With the full decimal range,
            // any amount is accepted, shown with two decimal places.
            var edit = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 2, Value = value, Width = 120 };
            // The handler is attached after Value is set, so loading the initial value neither
            // writes to the bean nor raises PayoutChanged.
            edit.ValueChanged += (s, e) =>
            {
                set(edit.Value);
                // PayoutChanged is raised before the label is redrawn, so whatever it changes in
                // the bean shows in the new payout text.
                bean.PayoutChanged?.Invoke();
                ShowPayout();
            };
            AddRow(caption, edit);
            return edit;
        }

        private void AddRow(string caption, Control control)
        {
            // Grows the table by one row and uses the old count as the new row's index: with 3
            // rows, the control goes to row 3 and the count becomes 4.
            int row = table.RowCount++;
            if (caption != null)
            {
                table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, row);
                table.Controls.Add(control, 1, row);
            }
            else
            {
                // A row with no caption puts the control in the first column, leaving the second
                // free for a companion control.
                table.Controls.Add(control, 0, row);
            }
        }

        private void ShowPayout()
        {
            payoutLabel.Text = Convert.ToString(bean.Payout, bean.FormatProvider);
        }
    }
}
