// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid
{
    /// <summary>Base of the grid views; holds the grid's context menu.</summary>
    public abstract class GridViewBase : DataViewBase
    {
        public GridPopupMenu GridMenu { get; } = new GridPopupMenu();

        public GridControl Grid => (GridControl)DataControl;
    }
}
