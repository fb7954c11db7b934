// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>One sort key of a grid: the column, its direction, and whether the grid groups by it.</summary>
    public class GridSortInfo
    {
        public GridSortInfo(string fieldName, ColumnSortOrder sortOrder, bool isGrouped)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
            IsGrouped = isGrouped;
        }

        public string FieldName { get; }

        public ColumnSortOrder SortOrder { get; }

        public bool IsGrouped { get; }
    }
}
