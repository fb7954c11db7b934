// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How rows of a grid view are selected.</summary>
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
    }
}
