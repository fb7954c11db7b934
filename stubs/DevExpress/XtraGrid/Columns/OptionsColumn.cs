// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Whether a column's cells can be edited and focused.</summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }
}
