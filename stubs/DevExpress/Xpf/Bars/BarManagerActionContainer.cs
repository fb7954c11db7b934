// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Holds menu actions declared in XAML.</summary>
    [ContentProperty(nameof(Actions))]
    public class BarManagerActionContainer : DependencyObject
    {
        public BarManagerActionCollection Actions { get; } = new BarManagerActionCollection();
    }
}
