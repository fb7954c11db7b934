// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Context menu whose items are built from ItemLinksSource through ItemTemplate.</summary>
    public class PopupMenu : ContextMenu
    {
        public static readonly DependencyProperty ItemLinksSourceProperty = DependencyProperty.Register(nameof(ItemLinksSource), typeof(IEnumerable), typeof(PopupMenu),
            new PropertyMetadata(null, (d, e) => ((PopupMenu)d).ItemsSource = (IEnumerable)e.NewValue));

        public IEnumerable ItemLinksSource
        {
            get => (IEnumerable)GetValue(ItemLinksSourceProperty);
            set => SetValue(ItemLinksSourceProperty, value);
        }
    }
}
