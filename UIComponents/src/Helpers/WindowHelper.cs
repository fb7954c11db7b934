using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Helpers for WPF windows.
    /// </summary>
    public static class WindowHelper
    {
        /// <summary>
        /// Makes the window's editors read-only: text boxes stay readable, other inputs are
        /// disabled; buttons (close, open) keep working.
        /// </summary>
        public static void SetReadOnly(DependencyObject element)
        {
            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
            {
                if (child is TextBox textBox)
                    textBox.IsReadOnly = true;
                else if (child is Control control && !(child is ButtonBase))
                    control.IsEnabled = false;
                SetReadOnly(child);
            }
        }
    }
}
