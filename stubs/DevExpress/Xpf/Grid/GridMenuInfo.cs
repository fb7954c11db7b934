// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid
{
    /// <summary>What a grid's open context menu was opened on.</summary>
    public class GridMenuInfo
    {
        public GridMenuInfo(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }
}
