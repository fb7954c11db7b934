// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The columns of a WPF grid.</summary>
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
    }
}
