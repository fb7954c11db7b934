/*
 * Shows and edits fee bands in a WinForms dialog that works entirely through an EditFeesBean. The
 * bean carries the lists and ids. The form pushes selections into it, calls its load, add, delete,
 * reset, validate and save methods, and gets results back through four callbacks it sets in the
 * constructor. Controls stay disabled until the bean reports a finished load, and again while a
 * reload or reset runs. A player login turns on reset and the default-fee line; without one, the
 * delete-all-personal-fees box shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Edits the fee bands of one payment system and operation: a grid of bands of the chosen
    /// currencies, with the shared default bands shown beside a player's own. EditFeesActionLogic
    /// does the work through the bean.
    /// </summary>
    internal class EditFeesForm : Form
    {
        private readonly EditFeesBean bean;

        private readonly ComboBox paymentSystems = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox operationTypes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox currencies = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        private readonly DataGridView fees = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
        private readonly Label commonFees = new Label { Dock = DockStyle.Bottom, Height = 60 };
        private readonly Label lastChanged = new Label { AutoSize = true };
        private readonly CheckBox deletePersonalSettings = new CheckBox { Text = "Delete the personal fees of all players", AutoSize = true };
        private readonly Button addRange = new Button { Text = "Add range", AutoSize = true };
        private readonly Button deleteRange = new Button { Text = "Delete range", AutoSize = true };
        private readonly Button reset = new Button { Text = "Reset to defaults", AutoSize = true };
        private readonly Button save = new Button { Text = "Save", AutoSize = true };
        private readonly Button close = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };

        /// <summary>
        /// True while UpdateAfterLoading refills the currency list. SelectionChanged ignores events
        /// while it is set.
        /// </summary>
        private bool loading;

        public EditFeesForm(EditFeesBean bean)
        {
            this.bean = bean;
            // A null PlayerLogin means the shared defaults are being edited.
            Text = bean.PlayerLogin == null ? "Transaction fees" : "Transaction fees of " + bean.PlayerLogin;
            Width = 800;
            Height = 500;
            CancelButton = close;

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            top.Controls.AddRange(new Control[]
            {
                new Label { Text = "Payment system", AutoSize = true }, paymentSystems,
                new Label { Text = "Operation", AutoSize = true }, operationTypes,
                new Label { Text = "Currency", AutoSize = true }, currencies, lastChanged
            });
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.AddRange(new Control[] { addRange, deleteRange, reset, deletePersonalSettings, save, close });
            // Player mode shows reset and the default-fee line. Defaults mode shows only the
            // delete-all checkbox.
            reset.Visible = bean.PlayerLogin != null;
            deletePersonalSettings.Visible = bean.PlayerLogin == null;
            commonFees.Visible = bean.PlayerLogin != null;

            // DataPropertyName binds each column to a BLTransactionFeeSettings property. The
            // currency column is read-only, matching CurrencyCode, which has no setter.
            AddColumn(nameof(BLTransactionFeeSettings.CurrencyCode), "Currency", true);
            AddColumn(nameof(BLTransactionFeeSettings.LowerBound), "From amount", false);
            AddColumn(nameof(BLTransactionFeeSettings.UpperBound), "To amount", false);
            AddColumn(nameof(BLTransactionFeeSettings.FlatFee), "Flat fee", false);
            AddColumn(nameof(BLTransactionFeeSettings.PercentFee), "Fee, %", false);
            AddColumn(nameof(BLTransactionFeeSettings.MinFee), "Min fee", false);
            AddColumn(nameof(BLTransactionFeeSettings.MaxFee), "Max fee", false);

            // Docking lays out the last-added control first. So top and bottom take the edges,
            // commonFees sits above bottom, and fees, added first, fills the rest.
            Controls.Add(fees);
            Controls.Add(commonFees);
            Controls.Add(top);
            Controls.Add(bottom);

            // The combos are filled before the handlers below are attached, so the initial binding
            // starts no load.
            Fill(paymentSystems, bean.PaymentSystems, bean.PaymentSystemId);
            Fill(operationTypes, bean.OperationTypes, bean.OperationTypeId);
            // The currency pairs are copied into a dictionary to match Fill's parameter type.
            Fill(currencies, bean.Currencies?.ToDictionary(pair => pair.Key, pair => pair.Value), bean.CurrencyId);

            paymentSystems.SelectedIndexChanged += (sender, e) => SelectionChanged();
            operationTypes.SelectedIndexChanged += (sender, e) => SelectionChanged();
            currencies.SelectedIndexChanged += (sender, e) => ShowCommonFees();
            addRange.Click += (sender, e) => OnAddRange();
            deleteRange.Click += (sender, e) => OnDeleteRange();
            reset.Click += (sender, e) => OnReset();
            save.Click += (sender, e) => OnSave();

            // One handler serves load, fee load and reset, since all three end with new bands in
            // the bean.
            bean.UpdateGUIAfterLoading = UpdateAfterLoading;
            bean.UpdateGUIAfterFeesLoading = UpdateAfterLoading;
            bean.UpdateGUIAfterSaving = UpdateAfterSaving;
            bean.UpdateGUIAfterReset = UpdateAfterLoading;
            // Editing stays disabled until the bean's first load callback.
            SetEnabled(false);
        }

        private void AddColumn(string property, string caption, bool readOnly)
        {
            fees.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = caption, ReadOnly = readOnly });
        }

        /// <summary>
        /// Binds the items as a list of pairs, showing Value and using Key as the value. Null items
        /// give an empty list. A null selected keeps the default selection.
        /// </summary>
        private static void Fill(ComboBox combo, IReadOnlyDictionary<BLBaseGUID, string> items, BLBaseGUID selected)
        {
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
            combo.DataSource = (items ?? new Dictionary<BLBaseGUID, string>()).ToList();
            if (selected != null)
                combo.SelectedValue = selected;
        }

        private static BLBaseGUID Selected(ComboBox combo)
        {
            // Returns null when nothing is selected, as with an empty list.
            return combo.SelectedItem is KeyValuePair<BLBaseGUID, string> pair ? pair.Key : null;
        }

        private void SetEnabled(bool enabled)
        {
            fees.Enabled = addRange.Enabled = deleteRange.Enabled = reset.Enabled = save.Enabled = enabled;
        }

        /// <summary>
        /// Another payment system or operation loads its bands; the currencies offered are those the
        /// payment system takes.
        /// </summary>
        private void SelectionChanged()
        {
            if (loading)
                return;
            // Both ids are read together, so a change in either combo reloads for the current
            // pair.
            bean.PaymentSystemId = Selected(paymentSystems);
            bean.OperationTypeId = Selected(operationTypes);
            // Editing stays disabled until the bean's load callback re-enables it.
            SetEnabled(false);
            bean.PaymentSystemChanged();
        }

        private void UpdateAfterLoading(bool loaded)
        {
            // The callback can arrive after the form has closed; a disposed form is left alone.
            if (IsDisposed)
                return;
            loading = true;
            // Without a config for the chosen payment system, the currency list stays as it was.
            if (bean.PaymentSystemsConfig != null && bean.PaymentSystemId != null
                && bean.PaymentSystemsConfig.TryGetValue(bean.PaymentSystemId, out BLTransactionFeePaymentSystem config))
            {
                BLBaseGUID currency = Selected(currencies);
                // Keeps only the currencies the payment system's config lists, or all of them when
                // its Currencies is null. The previously chosen currency is passed on for
                // reselection.
                Fill(currencies, bean.Currencies?.Where(pair => config.Currencies == null || config.Currencies.Contains(pair.Key))
                    .ToDictionary(pair => pair.Key, pair => pair.Value), currency);
            }
            loading = false;
            ShowFees();
            // A LastChangedDate of DateTime.MinValue leaves the label empty. Any other date is
            // shown in the general "G" format.
            lastChanged.Text = bean.LastChangedDate == DateTime.MinValue ? string.Empty : "Changed " + bean.LastChangedDate.ToString("G");
            ShowCommonFees();
            // Editing is enabled only when the bean reports a successful load.
            SetEnabled(loaded);
        }

        private void UpdateAfterSaving(bool saved)
        {
            if (saved && !IsDisposed)
                MessageHelper.ShowInformationMessage("The fees are saved.");
        }

        private void ShowFees()
        {
            // The grid is unbound first, then bound to a fresh BindingSource, so rows the bean
            // added or removed show up. A null list shows an empty grid.
            fees.DataSource = null;
            fees.DataSource = new BindingSource { DataSource = bean.FeeSettings ?? new List<BLTransactionFeeSettings>() };
        }

        private void ShowCommonFees()
        {
            BLBaseGUID currency = Selected(currencies);
            // Nothing is shown unless there are defaults, a currency is selected and that currency
            // has bands.
            if (bean.CommonFeeSettings == null || currency == null || !bean.CommonFeeSettings.TryGetValue(currency, out ICollection<BLTransactionFeeSettings> bands))
            {
                commonFees.Text = string.Empty;
                return;
            }
            // Each band reads "from-to: flat + percent% (min-max)", and null values print empty.
            // Bounds 0 and null, flat 1, percent 2, no min and max 5 give "0-: 1 + 2% (-5)".
            commonFees.Text = "Default fees: " + string.Join("; ", bands.Select(band =>
                $"{band.LowerBound}-{band.UpperBound}: {band.FlatFee} + {band.PercentFee}% ({band.MinFee}-{band.MaxFee})"));
        }

        private void OnAddRange()
        {
            // The band is added for the currency chosen in the combo; with none chosen, nothing is
            // added.
            bean.CurrencyId = Selected(currencies);
            if (bean.CurrencyId == null)
                return;
            // EndEdit commits a pending cell edit to its band before the bean changes the list.
            fees.EndEdit();
            bean.AddRange();
            ShowFees();
        }

        private void OnDeleteRange()
        {
            // Acts on the band bound to the current row; with no current row, nothing happens.
            if (!(fees.CurrentRow?.DataBoundItem is BLTransactionFeeSettings band))
                return;
            fees.EndEdit();
            bean.DeleteRange(band);
            ShowFees();
        }

        private void OnReset()
        {
            // Only an explicit Yes resets. The bean reports back through UpdateGUIAfterReset,
            // which re-enables the controls.
            if (MessageHelper.ShowQuestionMessage("Reset the player's fees to the defaults?") != DialogResult.Yes)
                return;
            SetEnabled(false);
            bean.Reset();
        }

        private void OnSave()
        {
            // Commits the cell being edited so validation sees its value.
            fees.EndEdit();
            // Validate returns null when the bands pass; otherwise it returns a failing band and
            // its error type.
            EditFeesBean.ValidationResult error = bean.Validate();
            if (error != null)
            {
                MessageHelper.ShowErrorMessage(GetErrorMessage(error));
                return;
            }
            // The checkbox is read only at save time. It is hidden in player mode, so the user
            // cannot tick it there.
            bean.DeletePersonalSettings = deletePersonalSettings.Checked;
            // The result comes back through UpdateGUIAfterSaving, which shows a confirmation only
            // on success.
            bean.Save();
        }

        /// <summary>
        /// Appends the band's currency and bounds to a message chosen by error type. For USD from 0
        /// with no upper bound, the suffix is " (USD, from 0 to )".
        /// </summary>
        internal static string GetErrorMessage(EditFeesBean.ValidationResult error)
        {
            BLTransactionFeeSettings band = error.TransactionFeeSettings;
            string where = $" ({band.CurrencyCode}, from {band.LowerBound} to {band.UpperBound})";
            switch (error.ErrorType)
            {
                case EditFeesBean.ErrorType.LowerBound:
                    return "The first range starts at 0 and each next range starts 0.01 above the end of the previous one" + where;
                case EditFeesBean.ErrorType.UpperBound:
                    return "Each range but the last needs an end above its start; the last range stays open" + where;
                case EditFeesBean.ErrorType.FeeRange:
                    return "The min fee is above the max fee" + where;
                // Any error type not named above gets the flat-fee message.
                default:
                    return "The flat fee is above the max fee" + where;
            }
        }
    }
}
