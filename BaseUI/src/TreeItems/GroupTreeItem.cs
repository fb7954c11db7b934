/*
 * A tree item that holds a list of child tree items; the one-argument constructor starts it with a
 * new, empty list.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    public class GroupTreeItem : TreeItem
    {
        public GroupTreeItem(string value)
            : this(value, new List<TreeItem>())
        {
        }

        public GroupTreeItem(string value, List<TreeItem> items)
            : base(value)
        {
            // The given list is kept, not copied, so the caller's later changes show in Items.
            Items = items;
        }

        public List<TreeItem> Items { get; }
    }
}
