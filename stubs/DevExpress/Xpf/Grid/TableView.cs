// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;
using System.Linq;
using System.Windows;
using DevExpress.Export;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Grid view of rows and columns. Pasting takes tab-separated lines from the clipboard; in
    /// Append mode each line becomes a new row of the grid's list, its cells set column by column.
    /// </summary>
    public class TableView : GridViewBase
    {
        public event ShowingGroupFooterEventHandler ShowingGroupFooter;

        public BarManagerActionCollection GroupFooterMenuCustomizations { get; } = new BarManagerActionCollection();

        public BarManagerActionCollection TotalSummaryMenuCustomizations { get; } = new BarManagerActionCollection();

        public PasteMode PasteMode { get; set; }

        /// <summary>Sizes each column to its widest text.</summary>
        public void BestFitColumns()
        {
            var control = DataControl;
            foreach (var column in control.Columns)
            {
                int longest = Enumerable.Range(0, control.VisibleRowCount)
                    .Select(i => control.GetCellDisplayText(control.GetRowHandleByVisibleIndex(i), column).Length)
                    .DefaultIfEmpty(0).Max();
                column.Width = Math.Max(column.FieldName?.Length ?? 0, longest) * 7 + 12;
            }
        }

        public void OnPaste()
        {
            var control = DataControl;
            if (!Clipboard.ContainsText() || !(control.ItemsSource is System.Collections.IList rows) || PasteMode != PasteMode.Append)
            {
                return;
            }
            var itemType = rows.GetType().GetGenericArguments().FirstOrDefault() ?? typeof(object);
            var columns = control.Columns.SkipWhile(c => c != control.CurrentColumn).ToList();
            foreach (var line in Clipboard.GetText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var row = Activator.CreateInstance(itemType);
                var cells = line.Split('\t');
                for (int i = 0; i < cells.Length && i < columns.Count; i++)
                {
                    var property = System.ComponentModel.TypeDescriptor.GetProperties(row)[columns[i].FieldName];
                    if (property != null && !property.IsReadOnly)
                    {
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(row, cells[i].Length == 0 && type != typeof(string) ? null : Convert.ChangeType(cells[i], type));
                    }
                }
                rows.Add(row);
            }
            control.RefreshRows();
        }
    }
}
