/*
 * Shows the transfer dialog and talks to a TransferBean through callbacks in both directions. The
 * form calls the bean's TransferTypeChanged, WalletChanged, Validate and Save delegates. The logic
 * behind the bean answers through OnLoaded, OnBalanceLoaded and OnSave. Picking a direction loads
 * the wallets, picking a wallet loads the balances, and only a successful balance load enables OK.
 * OK is switched off again whenever the direction or wallet changes or a save starts, so a
 * transfer cannot be sent against balances that are still loading. Protected helpers let
 * subclasses relabel the player side.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common
{
    /// <summary>
    /// A transfer between a referring agent and a referred player: the direction, the wallet of
    /// the paying side, both balances in that wallet, the amount and a comment.
    /// </summary>
    internal class TransferForm : BaseForm
    {
        /// <summary>
        /// These label texts are used when there is no currency code. The "{0}" variants take the
        /// code, for example "Referrer's EUR Balance:".
        /// </summary>
        private const string REFERRER_BALANCE = "Referrer's Balance:";
        private const string REFERRER_CURRENCY_CODE_BALANCE = "Referrer's {0} Balance:";
        private const string REFERRED_PLAYERS_BALANCE = "Referred Player's Balance:";
        private const string REFERRED_PLAYERS_CURRENCY_CODE_BALANCE = "Referred Player's {0} Balance:";

        private readonly TransferBean bean;
        private readonly Label referredUserLabel = new Label { Text = "Referred Player:", AutoSize = true, Left = 12, Top = 40 };
        private readonly Label referrerBalanceLabel = new Label { Text = REFERRER_BALANCE, AutoSize = true, Left = 12, Top = 128 };
        /// <summary>
        /// Named value labels sit to the right of their captions and are emptied whenever a new
        /// wallet is chosen.
        /// </summary>
        private readonly Label referrerBalanceValue = new Label { Name = "referrerBalanceValue", AutoSize = true, Left = 190, Top = 128 };
        private readonly Label referredUserBalanceLabel = new Label { Text = REFERRED_PLAYERS_BALANCE, AutoSize = true, Left = 12, Top = 152 };
        private readonly Label userBalanceValue = new Label { Name = "userBalanceValue", AutoSize = true, Left = 190, Top = 152 };
        private readonly Label includesInfoLabel = new Label { Text = "Balances include the money in play.", AutoSize = true, Left = 12, Top = 176 };
        private readonly ComboBoxEdit directionCombo = new ComboBoxEdit { Name = "directionCombo", Left = 190, Top = 64, Width = 170 };
        private readonly ComboBoxEdit walletCombo = new ComboBoxEdit { Name = "walletCombo", Left = 190, Top = 96, Width = 170 };
        private readonly TextBox amountEdit = new TextBox { Name = "amountEdit", Left = 190, Top = 204, Width = 170 };
        private readonly TextBox commentEdit = new TextBox { Name = "commentEdit", Left = 190, Top = 236, Width = 170 };
        /// <summary>
        /// OK starts disabled. It is enabled only after balances load, or after a save reports
        /// back.
        /// </summary>
        private readonly Button ok = new Button { Text = "OK", Left = 204, Top = 272, Enabled = false };

        public TransferForm(TransferBean bean)
        {
            this.bean = bean;
            Text = "Transfer";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            // Every control uses a fixed pixel position that fits this client size.
            ClientSize = new System.Drawing.Size(372, 308);

            Controls.Add(new Label { Text = "Referrer:", AutoSize = true, Left = 12, Top = 16 });
            Controls.Add(new Label { Text = bean.Referrer, AutoSize = true, Left = 190, Top = 16 });
            Controls.Add(referredUserLabel);
            Controls.Add(new Label { Text = bean.User, AutoSize = true, Left = 190, Top = 40 });
            Controls.Add(new Label { Text = "Direction:", AutoSize = true, Left = 12, Top = 68 });
            Controls.Add(directionCombo);
            Controls.Add(new Label { Text = "Wallet:", AutoSize = true, Left = 12, Top = 100 });
            Controls.Add(walletCombo);
            Controls.AddRange(new Control[] { referrerBalanceLabel, referrerBalanceValue, referredUserBalanceLabel, userBalanceValue, includesInfoLabel });
            Controls.Add(new Label { Text = "Amount:", AutoSize = true, Left = 12, Top = 208 });
            Controls.Add(amountEdit);
            Controls.Add(new Label { Text = "Comment:", AutoSize = true, Left = 12, Top = 240 });
            Controls.Add(commentEdit);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 284, Top = 272 };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            // The logic reports back through these three callbacks. Each one fills or re-enables
            // controls that were cleared or disabled when the request went out.
            bean.OnLoaded = WalletsLoaded;
            bean.OnBalanceLoaded = BalanceLoaded;
            // A failed save re-enables OK so the user can try again. A successful save closes the
            // form.
            bean.OnSave = saved =>
            {
                ok.Enabled = true;
                if (saved)
                    Close();
            };
            ok.Click += (sender, e) => Transfer();
            walletCombo.SelectedValueChanged += (sender, e) => WalletSelected();
            // A direction change stores the selection in the bean's items, disables OK and asks
            // the logic for the paying side's wallets. WalletsLoaded then refills the wallet
            // combo.
            directionCombo.SelectedValueChanged += (sender, e) =>
            {
                bean.TransferTypesItems.SelectComboDictionaryItem(directionCombo);
                ok.Enabled = false;
                bean.TransferTypeChanged();
            };
            // The direction items are added last, after every handler and callback is attached.
            bean.TransferTypesItems.AddComboDictionaryItems(directionCombo);
        }

        /// <summary>
        /// Lets subclasses rename the referred side's caption.
        /// </summary>
        protected void SetReferredUserText(string text)
        {
            referredUserLabel.Text = text;
        }

        protected void SetReferredUserBalanceText(string text)
        {
            referredUserBalanceLabel.Text = text;
        }

        protected void HideIncludesInfo()
        {
            includesInfoLabel.Visible = false;
        }

        /// <summary>
        /// Virtual so subclasses can word the other side's balance caption. Without a currency code
        /// it gives the plain text.
        /// </summary>
        protected virtual string GetReferredUserBalanceText(string currencyCode)
        {
            return string.IsNullOrEmpty(currencyCode) ? REFERRED_PLAYERS_BALANCE : string.Format(REFERRED_PLAYERS_CURRENCY_CODE_BALANCE, currencyCode);
        }

        private void WalletsLoaded(bool loaded)
        {
            // On a failed load the wallet combo keeps its current items.
            if (!loaded)
                return;
            walletCombo.Properties.Items.Clear();
            walletCombo.Properties.Items.AddRange(bean.WalletTypes.Select(wallet => new ComboDictionaryItem<BLWalletType>(wallet, wallet.Name)).Cast<object>());
            // Picks the bean's preferred wallet by GUID. If nothing matches, or no preferred
            // wallet is set, SelectedItem becomes null and WalletSelected ignores it.
            walletCombo.SelectedItem = walletCombo.Properties.Items.OfType<ComboDictionaryItem<BLWalletType>>()
                .FirstOrDefault(item => item.Key.Guid.Equals(bean.SelectedWalletType?.Guid));
        }

        private void WalletSelected()
        {
            // Returns early on a null selection, for example right after the items were cleared.
            if (!(walletCombo.SelectedItem is ComboDictionaryItem<BLWalletType> item))
                return;
            bean.SelectedWalletType = item.Key;
            ok.Enabled = false;
            // The old figures are cleared so the previous wallet's balances are not shown while
            // the new ones load.
            referrerBalanceValue.Text = userBalanceValue.Text = string.Empty;
            bean.WalletChanged();
        }

        private void BalanceLoaded(bool loaded)
        {
            // The captions are updated even when the load fails, because the logic sets the
            // currency code before it requests the balances.
            referrerBalanceLabel.Text = string.IsNullOrEmpty(bean.CurrencyCode) ? REFERRER_BALANCE : string.Format(REFERRER_CURRENCY_CODE_BALANCE, bean.CurrencyCode);
            referredUserBalanceLabel.Text = GetReferredUserBalanceText(bean.CurrencyCode);
            if (!loaded)
                return;
            // Reached only when loaded is true, when the logic has set both balances. Values use
            // two decimals in the server's format, for example 1234.5 becomes 1,234.50 under an
            // en-US provider.
            referrerBalanceValue.Text = bean.ReferrerBalance.Value.ToString("N2", bean.FormatProvider);
            userBalanceValue.Text = bean.UserBalance.Value.ToString("N2", bean.FormatProvider);
            ok.Enabled = true;
        }

        private void Transfer()
        {
            // A failed parse leaves amount at 0, which the logic's Validate rejects as not
            // positive.
            decimal.TryParse(amountEdit.Text, NumberStyles.Number, bean.FormatProvider, out decimal amount);
            bean.TransferAmount = amount;
            bean.Comment = commentEdit.Text;
            if (!bean.Validate())
                return;
            // OK stays disabled until OnSave reports the result.
            ok.Enabled = false;
            bean.Save();
        }
    }
}
