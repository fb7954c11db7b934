/*
 * Shows the total jackpot charge in a text box above a read-only grid of jackpots, and reports
 * changes to the total through JackpotChanged. A typed total is reported when the box loses focus;
 * a total set in code is reported at once. TotalJackpots parses the box text back to a number. A
 * double click on a row hands the bound BLJackpotSettings to OnOpenLink.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// The jackpots page: the game's total jackpot charge and the grid of its jackpots; a double
    /// click on a jackpot opens it through OnOpenLink.
    /// </summary>
    internal class JackpotsSettingsControl : UserControl
    {
        private readonly TextEdit totalJackpotsEdit = new TextEdit { Dock = DockStyle.Top };

        public JackpotsSettingsControl()
        {
            GridControl = new GridControl { Dock = DockStyle.Fill, ReadOnly = true };
            // The fill grid is added before the top-docked box and label, so it is docked last and
            // fills the rest.
            Controls.Add(GridControl);
            Controls.Add(totalJackpotsEdit);
            // Added last, the label is docked first and sits above the text box.
            Controls.Add(new LabelControl { Text = "Total jackpot %", Dock = DockStyle.Top });
            totalJackpotsEdit.Leave += (sender, e) => JackpotChanged?.Invoke();
            GridControl.CellDoubleClick += (sender, e) =>
            {
                // A negative row index opens nothing. Grid rows must be bound to BLJackpotSettings
                // items, or the cast throws.
                if (e.RowIndex >= 0)
                    OnOpenLink?.Invoke((BLJackpotSettings)GridControl.Rows[e.RowIndex].DataBoundItem);
            };
        }

        /// <summary>
        /// Raised when the total charge is set or typed.
        /// </summary>
        public event Action JackpotChanged;

        public Action<BLJackpotSettings> OnOpenLink { get; set; }

        public GridControl GridControl { get; }

        public object DataSource
        {
            get => GridControl.DataSource;
            set => GridControl.DataSource = value;
        }

        public ValidityData TotalJackpotsMask
        {
            set => totalJackpotsEdit.SetTextEditMask(value);
        }

        public double TotalJackpots
        {
            get
            {
                // Commas become dots, so "2,5" reads as 2.5. Text that does not parse gives 0, the
                // value TryParse leaves in total.
                double.TryParse(totalJackpotsEdit.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double total);
                return total;
            }
            set
            {
                // Written as invariant text, so the getter reads it back unchanged.
                totalJackpotsEdit.Text = value.ToString(CultureInfo.InvariantCulture);
                JackpotChanged?.Invoke();
            }
        }

        public void SetFormatProvider(IFormatProvider formatProvider)
        {
            GridControl.DefaultCellStyle.FormatProvider = formatProvider;
        }
    }
}
