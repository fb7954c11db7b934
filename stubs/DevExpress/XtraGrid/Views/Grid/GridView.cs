// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Rows and columns view of a grid control: sets up the grid's columns from Columns and its
    /// look from the options, and reports the selected and focused rows by row handle.
    /// </summary>
    public class GridView : BaseView
    {
        public GridView()
        {
            Columns.CollectionChanged += (s, e) => Apply();
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler DataSourceChanged;

        public event RowClickEventHandler RowClick;

        public event KeyEventHandler KeyDown;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public int FocusedRowHandle
        {
            get => GridControl?.CurrentRow?.Index ?? int.MinValue;
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Rows.Count)
                {
                    GridControl.CurrentCell = GridControl.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                }
            }
        }

        public int RowCount => GridControl?.Rows.Count ?? 0;

        public int[] GetSelectedRows()
        {
            return GridControl == null ? new int[0] : GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public object GetRow(int rowHandle)
        {
            return GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count ? GridControl.Rows[rowHandle].DataBoundItem : null;
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public void BestFitColumns() => GridControl?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

        protected override void OnGridControlChanged()
        {
            var grid = GridControl;
            grid.DataSourceChanged += (s, e) => DataSourceChanged?.Invoke(this, EventArgs.Empty);
            // Every selection change is reported here with CollectionChangeAction.Refresh and a
            // row of -1, whereas DevExpress can report Add or Remove together with the handle of
            // the row that changed.
            grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1));
            grid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
                }
            };
            grid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            grid.CellFormatting += OnCellFormatting;
            Apply();
        }

        protected override void Apply()
        {
            var grid = GridControl;
            if (grid == null)
            {
                return;
            }
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            bool horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            grid.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.BorderStyle = BorderStyle == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            grid.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible))
            {
                // Every visible column becomes a plain text box column whatever its ColumnEdit, so
                // check boxes, combo boxes and other editors are not drawn or used as in
                // DevExpress. The GridColumn is kept in Tag so that OnCellFormatting can read its
                // editor settings.
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    Name = column.FieldName,
                    DataPropertyName = column.FieldName,
                    HeaderText = column.Caption ?? column.FieldName,
                    ReadOnly = !column.OptionsColumn.AllowEdit,
                    Width = column.Width,
                    Tag = column
                };
                if (column.AppearanceCell.Options.UseForeColor && !column.AppearanceCell.ForeColor.IsEmpty)
                {
                    gridColumn.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
                }
                gridColumn.DefaultCellStyle.WrapMode = column.AppearanceCell.TextOptions.WordWrap == WordWrap.NoWrap ? DataGridViewTriState.False : DataGridViewTriState.NotSet;
                grid.Columns.Add(gridColumn);
            }
        }

        /// <summary>Columns whose editor draws HTML show the text without its tags.</summary>
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = GridControl.Columns[e.ColumnIndex].Tag as GridColumn;
            // HTML is not rendered in this stub: br tags become line breaks and every other tag is
            // stripped, so bold, colour and similar markup is lost, whereas DevExpress draws the
            // formatting when AllowHtmlDraw is on.
            if (column?.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True && e.Value is string html)
            {
                e.Value = Regex.Replace(html, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
                e.Value = Regex.Replace((string)e.Value, "<[^>]*>", string.Empty);
                e.FormattingApplied = true;
            }
        }
    }
}
