/*
 * A tree item that carries a typed key, also given as a boxed object through IKeyTreeItem.
 */
namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    public class KeyTreeItem<TKey> : TreeItem, IKeyTreeItem
    {
        public KeyTreeItem(TKey key, string value)
            : base(value)
        {
            Key = key;
        }

        public TKey Key { get; }

        object IKeyTreeItem.Key => Key;
    }
}
