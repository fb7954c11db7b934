/*
 * Settings page that shows and reads a game's bank control and comfortable play values. Callers
 * load it through the setters and SetBankAmount, set masks and visibility, and read the
 * checkboxes, BankAmount and ChainMaxLength back. Numbers are written as invariant text and read
 * back by Number, which accepts a comma or a dot as the decimal mark and yields 0 when the text
 * does not parse.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// The autocontrol page: bank control with the bank's available and reserved amounts, and
    /// comfortable play with the longest chain of losses.
    /// </summary>
    internal class AutocontrolControl : UserControl
    {
        private readonly GroupControl autoControlGroup = new GroupControl { Text = "Autocontrol", Dock = DockStyle.Top, Height = 110 };
        private readonly CheckEdit autoControlEdit = new CheckEdit { Text = "Controlled", Dock = DockStyle.Top };
        private readonly TextEdit bankAmountEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly LabelControl currencyLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly LabelControl reservedLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly GroupControl comfortablePlayGroup = new GroupControl { Text = "Comfortable play", Dock = DockStyle.Top, Height = 70 };
        private readonly CheckEdit comfortablePlayEdit = new CheckEdit { Text = "Comfortable play", Dock = DockStyle.Top };
        private readonly TextEdit chainMaxLengthEdit = new TextEdit { Dock = DockStyle.Top };

        public AutocontrolControl()
        {
            // The arrays list each group's controls from bottom to top. With Dock Top, the control
            // added last is docked first and ends up on top, so each checkbox shows above its
            // value fields.
            autoControlGroup.Controls.AddRange(new Control[] { reservedLabel, currencyLabel, bankAmountEdit, autoControlEdit });
            comfortablePlayGroup.Controls.AddRange(new Control[] { chainMaxLengthEdit, comfortablePlayEdit });
            Controls.Add(comfortablePlayGroup);
            // The autocontrol group is added last, so it docks above the comfortable play group.
            Controls.Add(autoControlGroup);
            // Keeps the chain length editable only while comfortable play is checked.
            comfortablePlayEdit.CheckedChanged += (sender, e) => chainMaxLengthEdit.Enabled = comfortablePlayEdit.Checked;
        }

        public ValidityData BankAmountMask
        {
            set => bankAmountEdit.SetTextEditMask(value);
        }

        public ValidityData ChainMaxLengthMask
        {
            set => chainMaxLengthEdit.SetTextEditMask(value);
        }

        public bool AutoControl
        {
            get => autoControlEdit.Checked;
            set => autoControlEdit.Checked = value;
        }

        public bool AutoControlVisible
        {
            set => autoControlGroup.Visible = value;
        }

        public bool ComfortablePlayVisible
        {
            set => comfortablePlayGroup.Visible = value;
        }

        public bool ComfortablePlayEnabled
        {
            set => comfortablePlayEdit.Enabled = value;
        }

        public bool ComfortablePlay
        {
            get => comfortablePlayEdit.Checked;
            set
            {
                comfortablePlayEdit.Checked = value;
                // Enabled is also set here because CheckedChanged does not fire when the value is
                // unchanged. Setting false on a fresh control would otherwise leave the chain
                // length editable.
                chainMaxLengthEdit.Enabled = value;
            }
        }

        public decimal BankAmount => Number(bankAmountEdit);

        public int ChainMaxLength
        {
            // The cast truncates toward zero, so "3.7" gives 3. An unreadable text gives 0, and a
            // value beyond the int range throws.
            get => (int)Number(chainMaxLengthEdit);
            set => chainMaxLengthEdit.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        public void EnableAutoControlSettings(bool enabled)
        {
            // Enables or disables the checkbox and the bank amount edit together; the currency and
            // reserved labels are left as they are.
            autoControlEdit.Enabled = bankAmountEdit.Enabled = enabled;
        }

        public void SetBankAmount(decimal amount, string currencyCode)
        {
            // Written with the invariant culture, so Number reads the same value back.
            bankAmountEdit.Text = amount.ToString(CultureInfo.InvariantCulture);
            currencyLabel.Text = currencyCode;
        }

        public void SetBankReservedAmount(Money amount, IFormatProvider formatProvider)
        {
            // Formatted with two decimals and group separators in the given culture: 1234.5 shows
            // as "1,234.50" in a US English culture.
            reservedLabel.Text = "Reserved: " + amount.Value.ToString("n2", formatProvider);
        }

        private static decimal Number(TextEdit edit)
        {
            // A comma is turned into a dot before parsing, so "1,5" reads as 1.5. "1,000.50"
            // becomes "1.000.50", which fails to parse, so the result is 0.
            decimal.TryParse(edit.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
            return value;
        }
    }
}
