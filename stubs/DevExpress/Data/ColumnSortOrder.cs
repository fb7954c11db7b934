// Stands in for DevExpress (Data): written from the callers in this project, not the vendor's code.
namespace DevExpress.Data
{
    /// <summary>Sort direction of a grid column.</summary>
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
