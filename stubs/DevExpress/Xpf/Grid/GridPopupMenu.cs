// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A grid's context menu; MenuInfo is set while it is open.</summary>
    public class GridPopupMenu : ContextMenu
    {
        public GridMenuInfo MenuInfo { get; internal set; }
    }
}
