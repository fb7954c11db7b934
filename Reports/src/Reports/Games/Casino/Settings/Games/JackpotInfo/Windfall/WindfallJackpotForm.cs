/*
 * Dialog that shows a jackpot's name, wallet currency and current pot amount, and takes a new
 * amount with a comment. The presenter drives it. Button and link actions go to the presenter, and
 * load and save results arrive through OnLoad and OnSave, which marshal onto the UI thread. Save
 * stays disabled until a successful load and while a save is pending.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal partial class WindfallJackpotForm : BaseForm
    {
        private WindfallJackpotPresenter presenter;

        private const string OPEN_WINDFALL_SETTINGS = "Open windfall settings";
        private const string EDIT_WINDFALL_SETTINGS = "Edit windfall settings";
        
        public WindfallJackpotForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);
            DevExpressControlHelper.SetTextEditMask(amountTextEdit, LocalValidityMasks.Currency);

            // Clears the designer placeholder texts until loaded data replaces them.
            jackpotNameLabelControl.Text = null;
            currencyLabelControl.Text = null;
            editWindfallSettingsHyperLinkEdit.Text = null;

            // Keeps Save off until OnLoad(true), so the presenter cannot save before the jackpot
            // exists.
            EnableSave(false);
        }

        public void SetPresenter(WindfallJackpotPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void SetJackpotName(string jackpotName)
        {
            jackpotNameLabelControl.Text = jackpotName;
        }

        public void UpdateWindfallSettingsLink(bool windfallSettingsEdited)
        {
            editWindfallSettingsHyperLinkEdit.Text = windfallSettingsEdited ? EDIT_WINDFALL_SETTINGS : OPEN_WINDFALL_SETTINGS;
        }

        public void SetWallet(string currencyCode, string wallet)
        {
            // For example, currencyCode "EUR" and wallet "Games" show "EUR (Games)", and the
            // amount field's unit label shows "EUR".
            jackpotCurrencyLabelControl.Text = $"{currencyCode} ({wallet})";
            currencyLabelControl.Text = currencyCode;
        }

        public decimal Amount
        {
            // Convert.ToDecimal turns a null EditValue into 0.
            get => Convert.ToDecimal(amountTextEdit.EditValue);
            set => amountTextEdit.EditValue = value;
        }

        public string Comment => commentMemoEdit.Text;

        private void EnableSave(bool enabled)
        {
            saveSimpleButton.Enabled = enabled;
        }

        /// <summary>
        /// Load and save results can arrive after the form has closed; a disposed form or one
        /// without a handle is skipped, and a close racing with Invoke is absorbed below.
        /// </summary>
        private void InvokeIfOpen(MethodInvoker action)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            try
            {
                Invoke(action);
            }
            catch (ObjectDisposedException)
            {
                // The form was closed while the callback was pending.
            }
        }

        private void editWindfallSettingsHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the hyperlink's default link processing; the
            // presenter opens the settings and then closes this form.
            e.Handled = true;
            presenter.ViewWindfallSettings();
        }

        public void OnLoad(bool isLoaded)
        {
            InvokeIfOpen(() =>
            {
                // On a failed load, Save stays disabled and the fields stay empty.
                if (isLoaded)
                {
                    EnableSave(true);
                    presenter.Load();
                }
            });
        }

        public void OnSave(bool isLoaded)
        {
            InvokeIfOpen(() =>
            {
                if (isLoaded)
                {
                    // A successful save closes the dialog, and a failed one re-enables Save so the
                    // user can retry.
                    Close();
                }
                else
                {
                    EnableSave(true);
                }
            });
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Disabling first prevents a second click from sending a duplicate save while one is
            // pending.
            EnableSave(false);
            presenter.Save();
        }

        private void closeSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
