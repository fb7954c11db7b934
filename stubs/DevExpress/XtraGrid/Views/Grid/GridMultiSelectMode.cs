// Stands in for DevExpress (XtraGrid.Views.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How several rows are selected.</summary>
    public enum GridMultiSelectMode
    {
        RowSelect,
        CheckBoxRowSelect
    }
}
