// Stands in for DevExpress (Xpf.LayoutControl): written from the callers in this project, not the vendor's code.
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>WPF group of layout items, stacked along its Orientation.</summary>
    public class LayoutGroup : StackPanel
    {
    }
}
