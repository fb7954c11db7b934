// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a grid view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        public event EventHandler CollectionChanged;

        public GridColumn AddVisible(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = fieldName };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
