// Stands in for DevExpress (Mvvm.UI): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Walks the visual tree.</summary>
    public static class LayoutTreeHelper
    {
        /// <summary>The element itself, then its visual (or, for content elements, logical) parents up to the root.</summary>
        public static IEnumerable<DependencyObject> GetVisualParents(DependencyObject child)
        {
            for (var current = child; current != null; current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current))
            {
                yield return current;
            }
        }
    }
}
