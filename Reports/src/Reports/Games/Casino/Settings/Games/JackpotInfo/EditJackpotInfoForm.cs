/*
 * A passive jackpot editor that holds no jackpot of its own. A caller sets the values and masks
 * through properties and reads the values back. The Save button and the simulated check only raise
 * OnSave and OnSimulatedEnabled, and the caller handles them. The constructor reads only the
 * bean's currency code, which it adds to each amount caption. Rows go into a two-column table,
 * caption then editor, and ResizeForm fits the form's height to those rows.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// Edits one jackpot: its amounts, whether it is simulated, and the bots' increase, period and
    /// bounds for hitting it. Save hands over to OnSave, which closes the form when it is done.
    /// </summary>
    internal class EditJackpotInfoForm : BaseForm
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly LabelControl nameLabel = new LabelControl();
        private readonly LabelControl ownerLabel = new LabelControl();
        private readonly TextEdit currentAmountEdit = new TextEdit();
        private readonly TextEdit initialAmountEdit = new TextEdit();
        private readonly CheckEdit simulatorEdit = new CheckEdit { Text = "Simulated" };
        private readonly TextEdit simulatedAmountEdit = new TextEdit();
        private readonly TextEdit singleIncreaseEdit = new TextEdit();
        /// <summary>
        /// The bot period is only displayed, through SetBotPeriodSeconds, and has no getter.
        /// </summary>
        private readonly TextEdit botPeriodEdit = new TextEdit { ReadOnly = true };
        private readonly TextEdit minJackpotForBotEdit = new TextEdit();
        private readonly TextEdit maxJackpotForBotEdit = new TextEdit();

        public EditJackpotInfoForm(JackpotBean bean)
        {
            Text = "Jackpot";
            string currency = " (" + bean.CurrencyCode + ")";
            Row("Name", nameLabel);
            Row("Owner", ownerLabel);
            Row("Current amount" + currency, currentAmountEdit);
            Row("Initial amount" + currency, initialAmountEdit);
            Row("", simulatorEdit);
            Row("Simulated amount" + currency, simulatedAmountEdit);
            Row("Single increase by bots", singleIncreaseEdit);
            Row("Bot period, seconds", botPeriodEdit);
            Row("Min jackpot for bot" + currency, minJackpotForBotEdit);
            Row("Max jackpot for bot" + currency, maxJackpotForBotEdit);
            var saveButton = new SimpleButton { Text = "Save" };
            // Save does not close the form itself; if no OnSave is set, clicking it does nothing.
            saveButton.Click += (sender, e) => OnSave?.Invoke();
            var cancelButton = new SimpleButton { Text = "Cancel" };
            cancelButton.Click += (sender, e) => Close();
            Row("", saveButton);
            // Cancel is added without a caption cell, so it takes the next free cell: the caption
            // column of a new row.
            table.Controls.Add(cancelButton);
            Controls.Add(table);
            // Checking the box first enables the simulated amount edit and then tells the caller.
            simulatorEdit.CheckedChanged += (sender, e) =>
            {
                simulatedAmountEdit.Enabled = simulatorEdit.Checked;
                OnSimulatedEnabled?.Invoke();
            };
        }

        public Action OnSave { get; set; }

        public Action OnSimulatedEnabled { get; set; }

        public string JackpotName
        {
            set => nameLabel.Text = value;
        }

        public string OnwerName
        {
            set => ownerLabel.Text = value;
        }

        /// <summary>
        /// Setting a different value also raises CheckedChanged and so OnSimulatedEnabled. Setting
        /// the same value raises nothing, which is why the setter enables the edit directly as
        /// well.
        /// </summary>
        public bool Simulator
        {
            get => simulatorEdit.Checked;
            set
            {
                simulatorEdit.Checked = value;
                simulatedAmountEdit.Enabled = value;
            }
        }

        /// <summary>
        /// Each amount getter parses the text on every read, so an empty or unreadable edit reads
        /// as 0.
        /// </summary>
        public decimal CurrentAmount
        {
            get => Number(currentAmountEdit);
            set => SetNumber(currentAmountEdit, value);
        }

        public decimal InitialAmount
        {
            get => Number(initialAmountEdit);
            set => SetNumber(initialAmountEdit, value);
        }

        public decimal CurrentSimulatedAmount
        {
            get => Number(simulatedAmountEdit);
            set => SetNumber(simulatedAmountEdit, value);
        }

        public decimal SingleIncreaseByBots
        {
            get => Number(singleIncreaseEdit);
            set => SetNumber(singleIncreaseEdit, value);
        }

        public decimal MinJackpotForBot
        {
            get => Number(minJackpotForBotEdit);
            set => SetNumber(minJackpotForBotEdit, value);
        }

        public decimal MaxJackpotForBot
        {
            get => Number(maxJackpotForBotEdit);
            set => SetNumber(maxJackpotForBotEdit, value);
        }

        public ValidityData CurrentAmountMask
        {
            set => currentAmountEdit.SetTextEditMask(value);
        }

        public ValidityData InitialAmounttMask
        {
            set => initialAmountEdit.SetTextEditMask(value);
        }

        public ValidityData CurrentSimulatedAmountMask
        {
            set => simulatedAmountEdit.SetTextEditMask(value);
        }

        public ValidityData MinJackpotForBotMask
        {
            set => minJackpotForBotEdit.SetTextEditMask(value);
        }

        public ValidityData MaxJackpotForBotMask
        {
            set => maxJackpotForBotEdit.SetTextEditMask(value);
        }

        /// <summary>
        /// An unset period is shown empty.
        /// </summary>
        public void SetBotPeriodSeconds(int? seconds)
        {
            botPeriodEdit.Text = seconds?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
        }

        public void ResizeForm()
        {
            // The width is fixed at 420, and the height is the table's preferred height plus 10,
            // e.g. rows totalling 250 give 260.
            ClientSize = new Size(420, table.GetPreferredSize(Size.Empty).Height + 10);
        }

        private void Row(string caption, Control control)
        {
            // Every editor is set to width 200, whatever its own default width is.
            control.Width = 200;
            table.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            table.Controls.Add(control);
        }

        private static decimal Number(TextEdit edit)
        {
            // A comma is turned into a point before invariant parsing, so 1,5 reads as 1.5; if
            // parsing fails, TryParse leaves value at 0 and 0 is returned.
            decimal.TryParse(edit.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
            return value;
        }

        private static void SetNumber(TextEdit edit, decimal value)
        {
            // Invariant culture writes a point separator and no grouping, e.g. 1234.5, which
            // Number reads back unchanged.
            edit.Text = value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
