/*
 * Shows a right-aligned amount label next to a wallet drop-down whose items are keyed by
 * BLBaseGUID. The host fills the list with SetWallets, updates the label text with
 * SetAmountInCurrency, and reads SelectedWallet when OnWalletSelected fires after the combo's
 * selection changes.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class TopUpWallet : DevExpress.XtraEditors.XtraUserControl
    {
        public Action OnWalletSelected;

        private IContainer components;
        private Label orderAmountInCurrencyLabel;
        private ComboBoxEdit walletComboBoxEdit;

        public TopUpWallet()
        {
            InitializeComponent();

            // Until SetAmountInCurrency is called, the label shows zero in the current culture's
            // "n" number format, for example "0.00".
            orderAmountInCurrencyLabel.Text = 0.ToString("n");
        }

        public BLBaseGUID SelectedWallet
        {
            get { return ComboHelper.GetSelectedKey<BLBaseGUID>(walletComboBoxEdit); }
            set { ComboHelper.SelectItemByKey<BLBaseGUID>(value, walletComboBoxEdit); }
        }

        public void SetAmountInCurrency(string formattedAmount)
        {
            orderAmountInCurrencyLabel.Text = formattedAmount;
        }

        public void SetWallets(IDictionary<BLBaseGUID, string> walletTypes, BLBaseGUID selectedWalletType)
        {
            ComboHelper.AddComboDictionaryItems<BLBaseGUID, string>(walletTypes, walletComboBoxEdit);
            // The selection is applied after the items are loaded, because a key can only be
            // matched once its item is in the list.
            SelectedWallet = selectedWalletType;
        }

        //Events
        private void walletComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            OnWalletSelected?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            orderAmountInCurrencyLabel = new Label();
            walletComboBoxEdit = new ComboBoxEdit();
            ((ISupportInitialize)walletComboBoxEdit.Properties).BeginInit();
            SuspendLayout();
            //
            // orderAmountInCurrencyLabel
            //
            orderAmountInCurrencyLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                                                | AnchorStyles.Left | AnchorStyles.Right;
            orderAmountInCurrencyLabel.Location = new Point(3, 0);
            orderAmountInCurrencyLabel.Name = "orderAmountInCurrencyLabel";
            orderAmountInCurrencyLabel.Size = new Size(74, 20);
            orderAmountInCurrencyLabel.TabIndex = 8;
            orderAmountInCurrencyLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // walletComboBoxEdit
            //
            walletComboBoxEdit.Dock = DockStyle.Right;
            walletComboBoxEdit.Location = new Point(83, 0);
            walletComboBoxEdit.Name = "walletComboBoxEdit";
            walletComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            walletComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            walletComboBoxEdit.Size = new Size(72, 20);
            walletComboBoxEdit.TabIndex = 9;
            walletComboBoxEdit.SelectedValueChanged += new EventHandler(walletComboBoxEdit_SelectedValueChanged);
            //
            // TopUpWallet
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(walletComboBoxEdit);
            Controls.Add(orderAmountInCurrencyLabel);
            Name = "TopUpWallet";
            Size = new Size(155, 23);
            ((ISupportInitialize)walletComboBoxEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
