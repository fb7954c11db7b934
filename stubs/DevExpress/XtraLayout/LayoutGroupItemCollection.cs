// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    /// <summary>The items of a layout group; adding an item makes the group its parent.</summary>
    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutGroup group;

        internal LayoutGroupItemCollection(LayoutGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent?.Items.Remove(item);
            base.InsertItem(index, item);
            item.Parent = group;
            group.Owner?.Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            group.Owner?.Relayout();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Parent = null;
            }
            base.ClearItems();
            group.Owner?.Relayout();
        }
    }
}
