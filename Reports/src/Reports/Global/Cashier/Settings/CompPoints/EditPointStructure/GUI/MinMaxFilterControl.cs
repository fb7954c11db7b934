/*
 * Two text boxes give an optional minimum and maximum as nullable decimals. Text is parsed in the
 * current culture, a null value is written back as an empty box, and ReadOnly applies to both
 * boxes together.
 */
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    /// <summary>
    /// Min and max bounds of a filter; an empty box, or text that is not a number, is no bound.
    /// </summary>
    internal class MinMaxFilterControl : UserControl, IReadOnlyControl
    {
        private readonly TextBox minEdit = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox maxEdit = new TextBox { Dock = DockStyle.Top };

        public MinMaxFilterControl()
        {
            // Controls docked to the top stack with the last added uppermost, so adding in reverse
            // order shows Min label, min box, Max label, max box from top to bottom.
            Controls.Add(maxEdit);
            Controls.Add(new Label { Text = "Max", Dock = DockStyle.Top });
            Controls.Add(minEdit);
            Controls.Add(new Label { Text = "Min", Dock = DockStyle.Top });
        }

        public decimal? MinValue
        {
            get { return GetValue(minEdit); }
            set { SetValue(minEdit, value); }
        }

        public decimal? MaxValue
        {
            get { return GetValue(maxEdit); }
            set { SetValue(maxEdit, value); }
        }

        /// <summary>
        /// Both boxes always share the flag, so reading it from the min box is enough.
        /// </summary>
        public bool ReadOnly
        {
            get { return minEdit.ReadOnly; }
            set { minEdit.ReadOnly = maxEdit.ReadOnly = value; }
        }

        private static decimal? GetValue(TextBox edit)
        {
            decimal value;
            // Parses with NumberStyles.Number in the current culture, which allows a sign, group
            // separators and a decimal point. In a comma-decimal culture, "1,5" gives 1.5, while
            // "abc" or an empty box gives null.
            return decimal.TryParse(edit.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : (decimal?) null;
        }

        private static void SetValue(TextBox edit, decimal? value)
        {
            // Uses the same culture as the parse, so a shown value reads back unchanged; null
            // clears the box.
            edit.Text = value?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
