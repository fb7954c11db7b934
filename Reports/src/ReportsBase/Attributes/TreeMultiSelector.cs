using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;

namespace Com.Torsatra.ServiceManager.ReportsBase.Attributes
{
    /// <summary>
    /// Picks any number of the keys of a tree of groups; the groups only gather their keys.
    /// </summary>
    [Serializable]
    public abstract class TreeMultiSelector<TKey> : ITreeMultiSelector, ICloneable
    {
        private List<TKey> selected = new List<TKey>();

        public IReadOnlyList<TreeItem> Items { get; private set; } = new TreeItem[0];

        /// <summary>
        /// Shows the tree, with every key selected or none.
        /// </summary>
        protected void Init(IReadOnlyList<TreeItem> items, bool selectAll)
        {
            Items = items;
            selected = selectAll ? GetKeys().ToList() : new List<TKey>();
        }

        public IReadOnlyList<TKey> GetSelectedIds()
        {
            return selected;
        }

        /// <summary>
        /// The selected keys, in the tree's order; keys that are not in the tree are ignored.
        /// </summary>
        IReadOnlyList<object> ITreeMultiSelector.SelectedKeys
        {
            get => selected.Cast<object>().ToList();
            set => selected = GetKeys().Where(key => value?.Contains(key) == true).ToList();
        }

        public abstract object Clone();

        private IEnumerable<TKey> GetKeys()
        {
            return Flatten(Items).OfType<KeyTreeItem<TKey>>().Select(item => item.Key);
        }

        private static IEnumerable<TreeItem> Flatten(IEnumerable<TreeItem> items)
        {
            return items.SelectMany(item => new[] { item }.Concat(item is GroupTreeItem group ? Flatten(group.Items) : new TreeItem[0]));
        }

        public override string ToString()
        {
            return string.Join(", ", Flatten(Items).OfType<KeyTreeItem<TKey>>().Where(item => selected.Contains(item.Key)));
        }
    }
}
