// Stands in for DevExpress (Xpf.Core): written from the callers in this project, not the vendor's code.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>WPF push button.</summary>
    public class SimpleButton : Button
    {
    }
}
