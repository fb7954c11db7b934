// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Xpf.Grid
{
    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);

    /// <summary>A data control's rows source was replaced.</summary>
    public class ItemsSourceChangedEventArgs : EventArgs
    {
        public ItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource)
        {
            OldItemsSource = oldItemsSource;
            NewItemsSource = newItemsSource;
        }

        public object OldItemsSource { get; }

        public object NewItemsSource { get; }
    }
}
