// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Two rows to compare in a column; a handler sets Result and Handled to decide their order.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridControl source, GridColumn column, ColumnSortOrder sortOrder, int listSourceRowIndex1, int listSourceRowIndex2, object value1, object value2)
        {
            Source = source;
            Column = column;
            SortOrder = sortOrder;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
            Value1 = value1;
            Value2 = value2;
        }

        public GridControl Source { get; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}
