/*
 * WinForms editor over a CashoutBean that the cashout logic fills asynchronously. The constructor
 * builds the layout, then sets callbacks on the bean so the logic can report wallets, payment
 * means, balance, tax and the save result; each callback redraws the amounts and rechecks whether
 * saving is allowed. Edits go the other way through the bean's delegates: choosing a wallet,
 * typing an amount for a payment mean, and saving. A showing flag marks updates the form makes
 * itself, so the change events they raise are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    /// <summary>
    /// The cashout dialog: the user and the amount asked for, the wallet paid from, the payment
    /// means with the amount paid to each in the wallet's currency, the balance, the tax and the
    /// comments. Save sends what the user entered; the dialog closes once the server took it.
    /// </summary>
    internal class CashoutApproveForm : Form
    {
        /// <summary>
        /// State shared with the logic. The form reads every amount from it and writes back the
        /// chosen wallet, the comments, and the cashout amount or rolled-back amount that follow
        /// from the charge.
        /// </summary>
        private readonly CashoutBean bean;
        private readonly ComboBox wallets = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly Label amount = new Label { AutoSize = true };
        private readonly Label balance = new Label { AutoSize = true };
        private readonly Label deposits = new Label { AutoSize = true };
        private readonly Label withdrawals = new Label { AutoSize = true };
        private readonly Label charge = new Label { AutoSize = true };
        private readonly Label rolledBack = new Label { AutoSize = true };
        private readonly Label tax = new Label { AutoSize = true };
        private readonly TextBox adminComment = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox commentToUser = new TextBox { Dock = DockStyle.Fill };
        private readonly DataGridView means = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        private readonly Button viewButton = new Button { Text = "View payment means", AutoSize = true, Enabled = false };
        private readonly Button saveButton = new Button { Text = "Save", Enabled = false };
        /// <summary>
        /// True while the form itself fills the wallet list or the grid. WalletSelected and
        /// AmountEdited return early then, so filling never feeds back into the bean.
        /// </summary>
        private bool showing;

        public CashoutApproveForm(CashoutBean bean)
        {
            this.bean = bean;
            // Compulsory cashout and payment get their own titles; every other operation type
            // shows "Cashout approve".
            Text = bean.OperationType == CashoutBean.CashoutOperationType.CompulsoryCashout ? "Compulsory cashout"
                : bean.OperationType == CashoutBean.CashoutOperationType.Payment ? "Payment" : "Cashout approve";
            Width = 700;
            Height = 560;

            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            AddRow(layout, "User type", new Label { Text = bean.UserTypeString, AutoSize = true });
            AddRow(layout, "Login", new Label { Text = bean.UserLogin, AutoSize = true });
            AddRow(layout, "Full name", new Label { Text = bean.FullName, AutoSize = true });
            string status = null;
            // The status name is looked up by the user's status key. With no key, no name map or
            // no match, the label stays empty.
            if (bean.UserStatus != null)
                bean.PlayerStatusNames?.TryGetValue(bean.UserStatus, out status);
            AddRow(layout, "Status", new Label { Text = status, AutoSize = true });
            if (bean.ShowComment)
                AddRow(layout, "User comment", new Label { Text = bean.UserComment, AutoSize = true });
            AddRow(layout, "Wallet", wallets);
            AddRow(layout, "Amount", amount);
            AddRow(layout, "Available balance", balance);
            AddRow(layout, "Deposits", deposits);
            AddRow(layout, "Withdrawals", withdrawals);
            AddRow(layout, "Charge amount", charge);
            // The rolled-back amount appears only for an ordinary cashout, the only case where
            // AmountEdited sets it.
            if (bean.OperationType == CashoutBean.CashoutOperationType.Cashout)
                AddRow(layout, "Rolled back", rolledBack);
            AddRow(layout, "Tax", tax);
            AddRow(layout, "Admin comment", adminComment);
            AddRow(layout, "Comment to user", commentToUser);

            means.Columns.Add(new DataGridViewTextBoxColumn { Name = "PaymentSystem", HeaderText = "Payment system", ReadOnly = true });
            means.Columns.Add(new DataGridViewTextBoxColumn { Name = "Account", HeaderText = "Account", ReadOnly = true });
            means.Columns.Add(new DataGridViewTextBoxColumn { Name = "Deposit", HeaderText = "Deposit", ReadOnly = true });
            means.Columns.Add(new DataGridViewTextBoxColumn { Name = "Amount", HeaderText = "Amount" });
            means.Columns.Add(new DataGridViewTextBoxColumn { Name = "InCurrency", HeaderText = "Amount in currency", ReadOnly = true });

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancelButton = new Button { Text = "Cancel" };
            cancelButton.Click += (sender, args) => Close();
            buttons.Controls.AddRange(new Control[] { cancelButton, saveButton, viewButton });
            // The fill-docked grid is added first, so it takes only the space the top layout and
            // the bottom buttons leave.
            Controls.Add(means);
            Controls.Add(layout);
            Controls.Add(buttons);

            wallets.DisplayMember = nameof(BLWalletType.Name);
            wallets.SelectedIndexChanged += (sender, args) => WalletSelected();
            means.CellValueChanged += (sender, args) => AmountEdited(args.RowIndex);
            // The view button is enabled only when the bean allows it and the selected row holds a
            // player cashout mean, not a deposit.
            means.SelectionChanged += (sender, args) => viewButton.Enabled = bean.ViewPaymentMeansEnabled && SelectedMean() is BLPlayerCashoutMean;
            viewButton.Click += (sender, args) => bean.ViewPaymentMeans?.Invoke((BLPlayerCashoutMean)SelectedMean());
            saveButton.Click += (sender, args) => SaveClicked();

            // From here on the loading logic reaches the form only through these callbacks.
            // Balance and tax simply redraw the amounts, whatever their load result.
            bean.OnWalletsLoaded = OnWalletsLoaded;
            bean.OnPaymentMeansLoaded = OnPaymentMeansLoaded;
            bean.OnBalanceLoaded = isLoaded => ShowAmounts();
            bean.OnTaxLoaded = isLoaded => ShowAmounts();
            bean.OnSave = OnSave;
            ShowAmounts();
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        /// <summary>
        /// An amount as the server formats its wallet (with the currency's sign).
        /// </summary>
        private string Format(Money money)
        {
            return money.ToString(bean.FormatProvider);
        }

        private IPaymentMean SelectedMean()
        {
            // Each row's Tag holds its payment mean, set in ShowMeans; the result is null when no
            // row is selected.
            return means.SelectedRows.Count == 0 ? null : (IPaymentMean)means.SelectedRows[0].Tag;
        }

        private void OnWalletsLoaded(bool isLoaded)
        {
            // Items and selection change under the showing flag, so WalletSelected ignores them.
            // The bean's selected wallet is shown, or none when it is unset or not among the
            // loaded wallets.
            showing = true;
            wallets.Items.Clear();
            if (bean.WalletTypes != null)
                wallets.Items.AddRange(bean.WalletTypes.Values.Cast<object>().ToArray());
            BLWalletType selected = null;
            if (bean.SelectedWalletType != null)
                bean.WalletTypes?.TryGetValue(bean.SelectedWalletType, out selected);
            wallets.SelectedItem = selected;
            showing = false;
            ShowAmounts();
        }

        private void WalletSelected()
        {
            // Ignored while the form fills the list, and when the item is not a wallet, such as
            // the plain currency code shown for a request.
            if (showing || !(wallets.SelectedItem is BLWalletType wallet))
                return;
            bean.SelectedWalletType = wallet.Guid;
            // The logic is told first, then the grid is redrawn from the bean's payment means as
            // they stand after that call.
            bean.WalletChanged?.Invoke();
            ShowMeans();
        }

        private void OnPaymentMeansLoaded(bool isLoaded)
        {
            if (!isLoaded)
                return;
            if (bean.WalletTypes == null)
            {
                // A request is paid from the wallet of its amount, the only one offered.
                showing = true;
                wallets.Items.Clear();
                // A plain string rather than a BLWalletType, so selecting it never changes the
                // bean's wallet.
                wallets.Items.Add(bean.CurrencyCode);
                wallets.SelectedIndex = 0;
                wallets.Enabled = false;
                showing = false;
            }
            ShowMeans();
            // The request's own payment mean comes first under the cursor.
            foreach (DataGridViewRow row in means.Rows)
                row.Selected = row.Tag is BLPlayerCashoutMean mean && Equals(mean.PaymentMean, bean.PaymentMeansId);
        }

        private void ShowMeans()
        {
            showing = true;
            // The grid is rebuilt from scratch each time, and a null means list shows an empty
            // grid. Only player cashout means fill the account cell; deposits fill the system and
            // deposit cells.
            means.Rows.Clear();
            foreach (IPaymentMean mean in bean.PaymentMeans ?? new List<IPaymentMean>())
            {
                var row = new DataGridViewRow { Tag = mean };
                row.CreateCells(means);
                if (mean is BLPlayerCashoutMean cashoutMean)
                {
                    row.Cells[0].Value = cashoutMean.PaymentSystem?.ToString();
                    row.Cells[1].Value = cashoutMean.Account;
                    row.Cells[2].Value = cashoutMean.Deposit;
                }
                else if (mean is BLDepositForCashout deposit)
                {
                    row.Cells[0].Value = deposit.PaymentSystem?.ToString();
                    row.Cells[2].Value = deposit.Deposit;
                }
                means.Rows.Add(row);
                // Amount cells are filled after the row is added, still under the showing flag, so
                // the CellValueChanged they raise is ignored.
                ShowMean(row);
            }
            showing = false;
            ShowAmounts();
        }

        private void ShowMean(DataGridViewRow row)
        {
            var mean = (IPaymentMean)row.Tag;
            row.Cells[3].Value = mean.WithdrawalAmount.Value.ToString(bean.FormatProvider);
            // "n2" gives two decimals and group separators; for example, 1234.5 shows as 1,234.50
            // with invariant culture settings.
            row.Cells[4].Value = mean.WithdrawalAmountInCurrency.Value.ToString("n2", bean.FormatProvider);
        }

        /// <summary>
        /// Takes the amount typed for one payment mean in the selected wallet's currency; the
        /// logic converts it into the mean's currency and adds up the charge amount.
        /// </summary>
        private void AmountEdited(int rowIndex)
        {
            // Skips changes the form made itself, and negative row indexes.
            if (showing || rowIndex < 0)
                return;
            DataGridViewRow row = means.Rows[rowIndex];
            var mean = (IPaymentMean)row.Tag;
            // Text that does not parse with the bean's format provider, or a negative value, is
            // not sent. The row is redrawn from the mean either way, so a rejected entry shows the
            // mean's current amount again.
            if (decimal.TryParse(Convert.ToString(row.Cells[3].Value), System.Globalization.NumberStyles.Number, bean.FormatProvider, out decimal value) && value >= 0)
                bean.WithdrawalAmountChanged?.Invoke(mean, new Money(value, bean.SelectedWalletType));
            showing = true;
            ShowMean(row);
            showing = false;
            // For a compulsory cashout the charged total becomes the cashout amount. Otherwise the
            // amount asked for stays and the rest is rolled back: 100 asked and 80 charged leave
            // 20 rolled back.
            Money charged = new Money(bean.ChargeAmount, bean.SelectedWalletType);
            if (bean.OperationType == CashoutBean.CashoutOperationType.CompulsoryCashout)
                bean.CashoutAmount = charged;
            else
                bean.RolledBack = bean.CashoutAmount.Value - bean.ChargeAmount;
            // Tax is computed on the charged total; a result reported through OnTaxLoaded redraws
            // the amounts.
            bean.CalculateTax?.Invoke(charged);
            ShowAmounts();
        }

        private void ShowAmounts()
        {
            amount.Text = Format(bean.CashoutAmount);
            balance.Text = Format(bean.AvailableCashBalance);
            deposits.Text = Format(bean.TotalDeposits) + (bean.LastDeposit.HasValue ? ", last " + bean.LastDeposit.Value.ToString(bean.FormatProvider) : "");
            withdrawals.Text = Format(bean.TotalWithdrawals) + (bean.LastWithdrawal.HasValue ? ", last " + bean.LastWithdrawal.Value.ToString(bean.FormatProvider) : "");
            charge.Text = Format(new Money(bean.ChargeAmount, bean.SelectedWalletType));
            rolledBack.Text = Format(new Money(bean.RolledBack, bean.SelectedWalletType));
            tax.Text = bean.TaxEnabled ? Format(bean.Tax) : "";
            // Every redraw rechecks the save rule, so the button follows each change in the
            // amounts.
            saveButton.Enabled = CanSave();
        }

        /// <summary>
        /// Something is paid, no more than asked for (or, for a compulsory cashout, than the
        /// balance holds), and each paid mean gets at least its minimum in its own currency.
        /// </summary>
        private bool CanSave()
        {
            if (bean.PaymentMeans == null || bean.ChargeAmount <= 0)
                return false;
            decimal limit = bean.OperationType == CashoutBean.CashoutOperationType.CompulsoryCashout
                ? bean.AvailableCashBalance.Value : bean.CashoutAmount.Value;
            // A mean with nothing withdrawn is exempt. For example, charging 80 against 100 asked
            // passes the limit, but a mean paid 5 in its currency against a minimum of 10 blocks
            // saving.
            return bean.ChargeAmount <= limit && bean.PaymentMeans.All(mean => mean.WithdrawalAmount.Value == 0
                || mean.WithdrawalAmountInCurrency.Value >= mean.MinWithdrawalAmount);
        }

        private void SaveClicked()
        {
            // The comments are read from the boxes only at save time. The button stays disabled
            // until OnSave or a later redraw enables it again.
            bean.AdminComment = adminComment.Text;
            bean.CommentToUser = commentToUser.Text;
            saveButton.Enabled = false;
            bean.Save?.Invoke();
        }

        private void OnSave(bool isSaved)
        {
            // The dialog closes only on success; on failure the button comes back if the values
            // still pass CanSave.
            if (isSaved)
                Close();
            else
                saveButton.Enabled = CanSave();
        }
    }
}
