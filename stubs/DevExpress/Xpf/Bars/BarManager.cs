// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Gives elements their bar menus; DXContextMenu becomes an element's context menu.</summary>
    public static class BarManager
    {
        public static readonly DependencyProperty DXContextMenuProperty = DependencyProperty.RegisterAttached("DXContextMenu", typeof(ContextMenu), typeof(BarManager),
            new PropertyMetadata(null, (d, e) =>
            {
                if (d is FrameworkElement element)
                {
                    element.ContextMenu = (ContextMenu)e.NewValue;
                }
            }));

        public static ContextMenu GetDXContextMenu(DependencyObject element) => (ContextMenu)element.GetValue(DXContextMenuProperty);

        public static void SetDXContextMenu(DependencyObject element, ContextMenu value) => element.SetValue(DXContextMenuProperty, value);
    }
}
