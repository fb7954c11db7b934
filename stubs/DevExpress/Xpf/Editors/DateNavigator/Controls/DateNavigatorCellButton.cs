// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.DateNavigator.Controls
{
    /// <summary>A cell of a date navigator; its DataContext is the cell's view model.</summary>
    public class DateNavigatorCellButton : Button
    {
    }
}
