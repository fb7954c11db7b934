// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Grid
{
    /// <summary>How a data control shows its rows: the focused row and editing.</summary>
    public abstract class DataViewBase : Control
    {
        public DataControlBase DataControl { get; internal set; }

        public int FocusedRowHandle { get; set; }

        /// <summary>Ends editing of the focused cell, keeping the typed value.</summary>
        public virtual void CommitEditing()
        {
            if (Keyboard.FocusedElement is TextBox editor)
            {
                editor.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            }
        }

        /// <summary>Writes the shown rows to a file, one line each with tab-separated cells under a header line.</summary>
        public void ExportToXls(string path)
        {
            var control = DataControl;
            var columns = control.Columns.Where(c => c.Visible).ToList();
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", columns.Select(c => c.FieldName)));
            for (int i = 0; i < control.VisibleRowCount; i++)
            {
                int handle = control.GetRowHandleByVisibleIndex(i);
                text.AppendLine(string.Join("\t", columns.Select(c => control.GetCellDisplayText(handle, c))));
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
