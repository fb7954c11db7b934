// Stands in for DevExpress (Xpf.RichEdit): written from the callers in this project, not the vendor's code.
using System;
using System.Windows.Controls;

namespace DevExpress.Xpf.RichEdit
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The context menu about to open; a handler may change its items.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(ContextMenu menu)
        {
            Menu = menu;
        }

        public ContextMenu Menu { get; }
    }
}
