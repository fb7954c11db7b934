/*
 * Edits a game's settings, held by the bean the form is given, in a two-column table of caption
 * and editor rows. The constructor hooks two bean callbacks. When data loads, ShowData fills the
 * editors and turns Save on. Save copies the editors back into bean.Settings and PayoutPercent,
 * turns the button off and calls bean.Save. The save callback turns the button back on and then
 * either closes the form or shows an error. InvokeOnOwnThread routes both callbacks to the form's
 * thread, so they can come from another thread.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
    /// <summary>
    /// Edits a Fuga game's payout and table settings. The values appear once the bean tells that
    /// they are loaded; Save writes them into the bean's settings and sends them, and the form
    /// closes when the save succeeds.
    /// </summary>
    internal class FugaGameSettingsForm : BaseForm
    {
        /// <summary>
        /// The bean is both the source of the values shown and the target that Save writes to.
        /// </summary>
        private readonly FugaGameSettingsBean bean;
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly ComboBoxEdit payoutEdit = new ComboBoxEdit();
        private readonly CheckEdit autoplayEdit = new CheckEdit { Text = "Autoplay" };
        private readonly CheckEdit autoplayLossLimitEdit = new CheckEdit { Text = "Autoplay loss limit" };
        private readonly CheckEdit autoplaySingleWinLimitEdit = new CheckEdit { Text = "Autoplay single win limit" };
        private readonly CheckEdit doubleUpEdit = new CheckEdit { Text = "Double up" };
        private readonly TextEdit autoplayMaxNumbersEdit = new TextEdit();
        private readonly TextEdit lossLimitsEdit = new TextEdit();
        private readonly TextEdit winLimitsEdit = new TextEdit();
        private readonly TextEdit minimumPlayTimeEdit = new TextEdit();
        /// <summary>
        /// Save starts disabled so nothing can be sent before the loaded values are in the editors.
        /// </summary>
        private readonly SimpleButton saveButton = new SimpleButton { Text = "Save", Enabled = false };

        public FugaGameSettingsForm(FugaGameSettingsBean bean)
        {
            this.bean = bean;
            Text = bean.GameName + " Game Parameters";
            Width = 420;
            Height = 380;
            Row("Game", new LabelControl { Text = bean.GameName });
            Row("Currency", new LabelControl { Text = bean.Currency });
            Row("Payout %", payoutEdit);
            Row("", autoplayEdit);
            Row("", autoplayLossLimitEdit);
            Row("", autoplaySingleWinLimitEdit);
            Row("", doubleUpEdit);
            Row("Autoplay max numbers", autoplayMaxNumbersEdit);
            Row("Autoplay loss limits", lossLimitsEdit);
            Row("Autoplay win limits", winLimitsEdit);
            Row("Minimum play time", minimumPlayTimeEdit);
            Row("", saveButton);
            Controls.Add(table);
            saveButton.Click += (sender, e) => Save();
            bean.OnDataLoaded = () => InvokeOnOwnThread(ShowData);
            bean.OnSaveCompleted = saved => InvokeOnOwnThread(() => OnSaveCompleted(saved));
        }

        private void ShowData()
        {
            // A null list of allowed percents gives an empty drop-down. The current percent is
            // still set as EditValue even if it is not among the items.
            foreach (double percent in bean.AllowedPayoutPercents ?? new double[0])
                payoutEdit.Properties.Items.Add(percent);
            payoutEdit.EditValue = bean.PayoutPercent;
            var settings = bean.Settings;
            autoplayEdit.Checked = settings.Autoplay;
            autoplayLossLimitEdit.Checked = settings.AutoplayLossLimit;
            autoplaySingleWinLimitEdit.Checked = settings.AutoplaySingleWinLimit;
            doubleUpEdit.Checked = settings.DoubleUp;
            // Lists are shown comma-separated in invariant culture, e.g. "10, 20, 50", which is
            // the format Numbers reads back.
            autoplayMaxNumbersEdit.Text = string.Join(", ", settings.AutoplayMaxNumbers ?? new int[0]);
            lossLimitsEdit.Text = string.Join(", ", (settings.AutoplayPossibleLossLimits ?? new decimal[0]).Select(Format));
            winLimitsEdit.Text = string.Join(", ", (settings.AutoplayPossibleWinLimits ?? new decimal[0]).Select(Format));
            minimumPlayTimeEdit.Text = settings.MinimumPlayTime.ToString(CultureInfo.InvariantCulture);
            // For JokerPoker the minimum play time is shown but locked, and Save leaves it
            // unchanged.
            minimumPlayTimeEdit.Enabled = !settings.JokerPoker;
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Lists are typed comma-separated; a part that is no number is left out.
        /// </summary>
        private void Save()
        {
            var settings = bean.Settings;
            // With nothing selected, EditValue is null and the bean's current percent is kept.
            bean.PayoutPercent = Convert.ToDouble(payoutEdit.EditValue ?? bean.PayoutPercent, CultureInfo.InvariantCulture);
            settings.Autoplay = autoplayEdit.Checked;
            settings.AutoplayLossLimit = autoplayLossLimitEdit.Checked;
            settings.AutoplaySingleWinLimit = autoplaySingleWinLimitEdit.Checked;
            settings.DoubleUp = doubleUpEdit.Checked;
            // Max numbers are parsed as decimals and then cast, so 2.7 becomes 2, truncated toward
            // zero.
            settings.AutoplayMaxNumbers = Numbers(autoplayMaxNumbersEdit.Text).Select(number => (int)number).ToList();
            settings.AutoplayPossibleLossLimits = Numbers(lossLimitsEdit.Text);
            settings.AutoplayPossibleWinLimits = Numbers(winLimitsEdit.Text);
            if (!settings.JokerPoker)
                settings.MinimumPlayTime = (int)Numbers(minimumPlayTimeEdit.Text).FirstOrDefault();
            // The button stays disabled until OnSaveCompleted, so a second click cannot send again
            // while the first save is pending.
            saveButton.Enabled = false;
            bean.Save();
        }

        private void OnSaveCompleted(bool saved)
        {
            // The button is enabled again on both outcomes, so a failed save can be retried.
            saveButton.Enabled = true;
            if (saved)
                Close();
            else
                MessageHelper.ShowErrorMessage("The game parameters were not saved.");
        }

        /// <summary>
        /// Each comma-separated part is trimmed and parsed in invariant culture, so "5, x, 7.5"
        /// gives 5 and 7.5. Because commas split the text, a comma can never act as a decimal
        /// separator in these lists.
        /// </summary>
        private static System.Collections.Generic.List<decimal> Numbers(string text)
        {
            return text.Split(',')
                .Select(part => decimal.TryParse(part.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number) ? (decimal?)number : null)
                .Where(number => number.HasValue).Select(number => number.Value).ToList();
        }

        private static string Format(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private void Row(string caption, Control control)
        {
            control.Width = 200;
            table.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            table.Controls.Add(control);
        }

        private void InvokeOnOwnThread(MethodInvoker action)
        {
            // Before the window handle exists BeginInvoke cannot be used, so the action runs
            // directly; once it exists, calls from another thread are queued to the UI thread.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
