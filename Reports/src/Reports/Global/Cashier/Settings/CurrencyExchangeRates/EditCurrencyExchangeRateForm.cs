/*
 * Lets the user choose a currency, edit its rate, set whether a provider updates it, fetch a rate
 * from that provider and save. The bean loads and saves asynchronously and reports back through
 * three callbacks assigned in the constructor. Select copies the chosen currency's settings into
 * the editors with the showing flag set. Every later editor change goes through Edit, which writes
 * the editors back into the selected settings object and re-decides which buttons are enabled. A
 * fetched rate is put into the rate box, so it reaches the settings through the same Edit path.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    /// <summary>
    /// Edits the exchange rate of one currency at a time against the default currency: the rate,
    /// whether a provider updates it and which one; the rate can be fetched from the provider
    /// before it is saved.
    /// </summary>
    internal class EditCurrencyExchangeRateForm : Form
    {
        private readonly CurrencyExchangeRateBean bean;
        private readonly ComboBox currencies = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly TextBox rate = new TextBox { Dock = DockStyle.Fill };
        private readonly CheckBox autoUpdatable = new CheckBox { Text = "Update from provider", Dock = DockStyle.Fill };
        private readonly ComboBox retrivers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly Button updateButton = new Button { Text = "Get rate" };
        private readonly Button saveButton = new Button { Text = "Save", Enabled = false };
        /// <summary>
        /// Set while Select fills the editors, so Edit does not write back a half-loaded state,
        /// such as the new rate with the previous currency's provider.
        /// </summary>
        private bool showing;

        public EditCurrencyExchangeRateForm(CurrencyExchangeRateBean bean)
        {
            this.bean = bean;
            Text = "Edit exchange rates";
            Width = 420;
            Height = 260;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddRow(layout, "Currency", currencies);
            AddRow(layout, "Rate for 1 " + bean.DefaultCurrencyCode, rate);
            AddRow(layout, "", autoUpdatable);
            AddRow(layout, "Provider", retrivers);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var closeButton = new Button { Text = "Close" };
            closeButton.Click += (sender, args) => Close();
            buttons.Controls.AddRange(new Control[] { closeButton, saveButton, updateButton });
            Controls.Add(layout);
            Controls.Add(buttons);
            // A missing provider dictionary gives an empty provider list instead of failing.
            retrivers.Items.AddRange((bean.CurrencyRateRetrivers?.Values ?? Enumerable.Empty<BLCurrencyRateRetriver>()).OrderBy(item => item).ToArray<object>());

            currencies.SelectedIndexChanged += (sender, args) => Select((BLCurrencyExchangeRateSettings)currencies.SelectedItem);
            rate.TextChanged += (sender, args) => Edit();
            autoUpdatable.CheckedChanged += (sender, args) => Edit();
            retrivers.SelectedIndexChanged += (sender, args) => Edit();
            // Get rate and Save only call the bean's optional actions; the results arrive through
            // the callbacks below.
            updateButton.Click += (sender, args) => bean.UpdateRate?.Invoke();
            saveButton.Click += (sender, args) => bean.Save?.Invoke();

            bean.OnLoadCompleted = OnLoadCompleted;
            // After a save, Edit re-runs so Save is re-evaluated against HasChanges.
            bean.OnSaveCompleted = isSaved => Edit();
            bean.OnUpdateRateCompleted = OnUpdateRateCompleted;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        private void OnLoadCompleted(bool isLoaded)
        {
            // A failed load leaves the currency list as it was.
            if (!isLoaded)
                return;
            currencies.DisplayMember = nameof(BLCurrencyExchangeRateSettings.CurrencyCode);
            currencies.Items.Clear();
            currencies.Items.AddRange(bean.SettingsList.Cast<object>().ToArray());
            // The previously selected settings are kept when present; otherwise the first currency
            // is chosen, and the selection change runs Select.
            currencies.SelectedItem = bean.SelectedSettings ?? bean.SettingsList.FirstOrDefault();
        }

        private void Select(BLCurrencyExchangeRateSettings settings)
        {
            // The bean's selected settings change first, because Edit and the rate callback both
            // compare against it.
            bean.SelectedSettings = settings;
            showing = true;
            rate.Text = settings.Rate.Rate.ToString();
            autoUpdatable.Checked = settings.AutoUpdatable;
            // The provider is found by the stored name in the bean's dictionary; an unknown or
            // missing name leaves no provider selected.
            retrivers.SelectedItem = settings.RetriverName != null && bean.CurrencyRateRetrivers != null
                && bean.CurrencyRateRetrivers.TryGetValue(settings.RetriverName, out BLCurrencyRateRetriver retriver) ? retriver : null;
            showing = false;
            // Runs once after filling the editors so the buttons match the newly selected
            // currency.
            Edit();
        }

        /// <summary>
        /// Writes the editors into the selected settings; Save is offered when they differ from
        /// the saved ones and the rate is valid.
        /// </summary>
        private void Edit()
        {
            BLCurrencyExchangeRateSettings settings = bean.SelectedSettings;
            if (showing || settings == null)
                return;
            // Text that does not parse in the current culture leaves the stored rate unchanged and
            // keeps Save disabled.
            bool parsed = decimal.TryParse(rate.Text, out decimal value);
            if (parsed)
                settings.Rate.Rate = value;
            settings.AutoUpdatable = autoUpdatable.Checked;
            settings.RetriverName = (retrivers.SelectedItem as BLCurrencyRateRetriver)?.Code;
            // The provider choice is locked while auto-update is off, yet the name already
            // selected is still stored in the settings.
            retrivers.Enabled = autoUpdatable.Checked;
            updateButton.Enabled = settings.RetriverName != null;
            // Save also waits for the base settings to be loaded, since HasChanges compares
            // against them.
            saveButton.Enabled = parsed && settings.Rate.IsValid && bean.BaseSettingsByCurrency != null && bean.HasChanges(settings);
        }

        private void OnUpdateRateCompleted(bool isLoaded, BLCurrencyExchangeRateSettings settings, decimal newRate)
        {
            // A result that arrives after the user switched currency, or a failed fetch, is
            // dropped.
            if (!isLoaded || !ReferenceEquals(settings, bean.SelectedSettings))
                return;
            // Setting the text raises TextChanged, so Edit stores the new rate and re-evaluates
            // Save.
            rate.Text = newRate.ToString();
        }
    }
}
