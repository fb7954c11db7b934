// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Actions applied to a menu when it opens.</summary>
    public class BarManagerActionCollection : ObservableCollection<IBarManagerControllerAction>
    {
    }
}
