// Stands in for DevExpress (Xpf.Core): written from the callers in this project, not the vendor's code.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Core.Native
{
    /// <summary>Searches the visual tree.</summary>
    public static class LayoutHelper
    {
        /// <summary>The first element of a type at or below an element, breadth first; null if none.</summary>
        public static T FindElementByType<T>(FrameworkElement root) where T : FrameworkElement
        {
            var queue = new System.Collections.Generic.Queue<DependencyObject>();
            queue.Enqueue(root);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                if (current is T found)
                {
                    return found;
                }
                if (current is Visual)
                {
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(current); i++)
                    {
                        queue.Enqueue(VisualTreeHelper.GetChild(current, i));
                    }
                }
            }
            return null;
        }
    }
}
