/*
 * Lays out two masked text editors for the ends of a period and an optional combo box of rolling
 * periods in one row. Picking a rolling period writes both ends through Value, while typing in
 * either editor raises EditValueChanged directly. The updating flag keeps the setter's two writes
 * silent, so one assignment gives exactly one event. Text is parsed and formatted with the same
 * mask in the current culture, so text that does not fit the mask reads as an open end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
    /// <summary>
    /// Editor of a period: its start and end typed through the mask, or a rolling period picked
    /// from the list (which fills both). Either end may stay empty for an open period.
    /// </summary>
    public class DateTimeRangePopupControl : XtraUserControl, ILayoutIntegratedControl
    {
        private const int EDIT_WIDTH = 120;
        private const int GAP = 4;

        /// <summary>
        /// One mask drives the editors' input mask, the parsing and the formatting, so the three
        /// always agree.
        /// </summary>
        private readonly string mask;
        private readonly TextEdit fromEdit;
        private readonly TextEdit toEdit;
        private readonly ComboBox periodComboBox;
        /// <summary>
        /// True only while the Value setter writes both editors.
        /// </summary>
        private bool updating;

        public DateTimeRangePopupControl(string mask, bool readOnly, IReadOnlyList<RollingPeriodType> rollingPeriodTypes)
        {
            this.mask = mask;
            fromEdit = CreateEdit(readOnly, 0);
            // Left edges are 0 for the start, 124 for the end and 248 for the combo box, each 120
            // wide with 4 pixels between.
            toEdit = CreateEdit(readOnly, EDIT_WIDTH + GAP);
            // The combo box is hidden when the list is null or empty. DropDownList allows no free
            // typing, so only listed periods can be picked.
            periodComboBox = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Left = 2 * (EDIT_WIDTH + GAP),
                Width = EDIT_WIDTH,
                Enabled = !readOnly,
                Visible = rollingPeriodTypes != null && rollingPeriodTypes.Any()
            };
            // A null list is read as empty, so the loop adds nothing and does not throw.
            foreach (var period in rollingPeriodTypes ?? new RollingPeriodType[0])
            {
                periodComboBox.Items.Add(period);
            }

            periodComboBox.SelectedIndexChanged += OnPeriodSelected;
            Controls.Add(fromEdit);
            Controls.Add(toEdit);
            Controls.Add(periodComboBox);
            // The row is a single line, so its height is that of one editor.
            Height = fromEdit.Height;
        }

        /// <summary>
        /// Raised when either end changes.
        /// </summary>
        public event Action EditValueChanged;

        public VertAlignment ItemCaptionVertAlignment => VertAlignment.Center;

        /// <summary>
        /// Write-only: it sets the same tooltip on both editors, but not on the combo box.
        /// </summary>
        public string ToolTip
        {
            set
            {
                fromEdit.ToolTip = value;
                toEdit.ToolTip = value;
            }
        }

        /// <summary>
        /// The period as typed, in the user's time; an end that is empty or not a date is open.
        /// </summary>
        public BLDateTimeRange Value
        {
            // Each end is parsed separately, so a typed start with an empty end gives a range that
            // is open at the end.
            get => new BLDateTimeRange(Parse(fromEdit), Parse(toEdit));
            set
            {
                // Set before the two writes so each editor's change handler stays quiet; the
                // finally clears it even if formatting throws.
                updating = true;
                try
                {
                    fromEdit.EditValue = Format(value?.From);
                    toEdit.EditValue = Format(value?.To);
                }
                finally
                {
                    updating = false;
                }

                // One event for the whole assignment, raised after both ends are in place, and
                // raised even when the new value equals the old one.
                EditValueChanged?.Invoke();
            }
        }

        private TextEdit CreateEdit(bool readOnly, int left)
        {
            var edit = new TextEdit { Left = left, Width = EDIT_WIDTH, ReadOnly = readOnly };
            // The DateTime mask restricts typing to the mask's pattern, and UseMaskAsDisplayFormat
            // shows stored values in that same format.
            edit.Properties.Mask.MaskType = MaskType.DateTime;
            edit.Properties.Mask.EditMask = mask;
            edit.Properties.Mask.UseMaskAsDisplayFormat = true;
            edit.EditValueChanged += (sender, args) =>
            {
                // The event is skipped while the Value setter is writing, so a setter call gives
                // one event rather than three.
                if (!updating)
                {
                    EditValueChanged?.Invoke();
                }
            };
            return edit;
        }

        private void OnPeriodSelected(object sender, EventArgs e)
        {
            // A selection that is not a RollingPeriodType, including none at all, leaves both ends
            // as they are.
            if (periodComboBox.SelectedItem is RollingPeriodType period)
            {
                // Goes through the setter, so both editors update and exactly one change event is
                // raised.
                Value = new BLDateTimeRange(period);
            }
        }

        private DateTime? Parse(TextEdit edit)
        {
            // Only text that fully matches the mask parses, and blanks around it are allowed. A
            // half-typed date, such as day and month without a year under a dd.MM.yyyy mask, fails
            // and gives null.
            return DateTime.TryParseExact(edit.EditText, mask, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var date)
                ? date
                : (DateTime?)null;
        }

        private string Format(DateTime? date)
        {
            // A null date gives null, which leaves the editor empty; other dates are written with
            // the same mask that Parse reads.
            return date?.ToString(mask, CultureInfo.CurrentCulture);
        }
    }
}
