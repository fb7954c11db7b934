// Stands in for DevExpress (Xpf.RichEdit): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.XtraRichEdit.API.Native;
using Keys = System.Windows.Forms.Keys;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>
    /// WPF rich text editor over a Document. OnLoaded runs when the control is loaded.
    /// </summary>
    public class RichEditControl : Control
    {
        private readonly HashSet<(Keys, Keys)> removedShortcuts = new HashSet<(Keys, Keys)>();

        public RichEditControl()
        {
            Loaded += (s, e) => OnLoaded();
        }

        public event EventHandler DocumentLoaded;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public Document Document { get; } = new Document();

        public RichEditViews Views { get; } = new RichEditViews();

        public RichEditView ActiveView => Views.SimpleView;

        public float DpiX => (float)(96 * VisualTreeHelper.GetDpi(this).DpiScaleX);

        public float DpiY => (float)(96 * VisualTreeHelper.GetDpi(this).DpiScaleY);

        /// <summary>Stops a key combination from running its editor command.</summary>
        public void RemoveShortcutKey(Keys key, Keys modifier) => removedShortcuts.Add((key, modifier));

        protected virtual void OnLoaded()
        {
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);
            var menu = ContextMenu ?? new ContextMenu();
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            if (menu.Items.Count == 0)
            {
                e.Handled = true;
            }
        }
    }
}
