/*
 * Lists rate sets as text and forwards Add, Delete, Up, Down and selection changes to a
 * CPExchangeRatesSetsPresenter. The presenter drives the control through the IMoveToolBarGridView
 * methods: it sets the rows and the focused row, enables the buttons and asks for a redraw. Each
 * item is drawn through the ListBox Format event as its order and level names, using a level name
 * map filled by AddLevels. Until SetPresenter is called, the buttons do nothing and no row is
 * marked as disabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets
{
    /// <summary>
    /// The ordered list of rate sets with Add, Delete, Up and Down buttons; each line shows the
    /// set's order and the names of the levels that it covers.
    /// </summary>
    class CPExchangeRatesSetsControl : UserControl, IMoveToolBarGridView<CPExchangeRatesSetRow>
    {
        private readonly ListBox rowsList = new ListBox { Dock = DockStyle.Fill };
        private readonly ToolStripButton addButton = new ToolStripButton("Add");
        private readonly ToolStripButton deleteButton = new ToolStripButton("Delete");
        private readonly ToolStripButton upButton = new ToolStripButton("Up");
        private readonly ToolStripButton downButton = new ToolStripButton("Down");
        /// <summary>
        /// Maps level ids to display names; AddLevels merges into it, and a later name for the same
        /// id replaces the earlier one.
        /// </summary>
        private readonly Dictionary<BLBaseGUID, string> levels = new Dictionary<BLBaseGUID, string>();
        private CPExchangeRatesSetsPresenter presenter;

        public CPExchangeRatesSetsControl()
        {
            // Item text is built at display time, so the ListBox holds the row objects themselves
            // and FocusedRow can cast SelectedItem back.
            rowsList.Format += (sender, e) => e.Value = GetText((CPExchangeRatesSetRow) e.ListItem);
            Controls.Add(rowsList);
            Controls.Add(new ToolStrip(addButton, deleteButton, upButton, downButton));
        }

        /// <summary>
        /// All button and selection handlers are attached here, and each calls the presenter passed
        /// in.
        /// </summary>
        public void SetPresenter(CPExchangeRatesSetsPresenter presenter)
        {
            this.presenter = presenter;
            addButton.Click += (sender, e) => presenter.Add();
            deleteButton.Click += (sender, e) => presenter.Delete();
            upButton.Click += (sender, e) => presenter.MoveUp();
            downButton.Click += (sender, e) => presenter.MoveDown();
            rowsList.SelectedIndexChanged += (sender, e) => presenter.FocusRow();
        }

        public void AddLevels(IReadOnlyDictionary<BLBaseGUID, string> levels)
        {
            foreach (var level in levels)
            {
                this.levels[level.Key] = level.Value;
            }
        }

        public void RefreshData()
        {
            rowsList.Refresh();
        }

        public CPExchangeRatesSetRow FocusedRow => (CPExchangeRatesSetRow) rowsList.SelectedItem;

        public void SetRows(IList<CPExchangeRatesSetRow> rows)
        {
            rowsList.Items.Clear();
            // Items.AddRange needs an object array, hence the conversion.
            rowsList.Items.AddRange(rows.ToArray<object>());
        }

        public void SetFocusedRow(CPExchangeRatesSetRow row)
        {
            rowsList.SelectedItem = row;
        }

        public void SetButtonsEnabled(bool canMoveUp, bool canMoveDown, bool canDelete)
        {
            upButton.Enabled = canMoveUp;
            downButton.Enabled = canMoveDown;
            deleteButton.Enabled = canDelete;
        }

        private string GetText(CPExchangeRatesSetRow row)
        {
            // Unknown level ids fall back to their ToString. With levels {g1: "Gold"} and a row of
            // order 2 covering g1 and g2, the line reads "2. Gold, " followed by g2's text.
            var names = row.Levels.Select(level => levels.TryGetValue(level, out var name) ? name : level.ToString());
            var text = row.Order + ". " + string.Join(", ", names);
            // The "(disabled)" mark needs a presenter that reports the set as not enabled.
            return presenter != null && !presenter.RatesSetEnabled(row) ? text + " (disabled)" : text;
        }
    }
}
