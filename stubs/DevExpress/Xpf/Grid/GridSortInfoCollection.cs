// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The sort keys of a grid, grouping keys first.</summary>
    public class GridSortInfoCollection : ObservableCollection<GridSortInfo>
    {
    }
}
