using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Picks any number of items offered in groups (e.g. faces by network). Derived selectors
    /// give Create and copy their own state in CopyTo, so that Clone copies them whole.
    /// </summary>
    public abstract class GroupedMultiSelector<TItem, TGroup> : IGroupedMultiSelector, IBaseMultiSelector<TItem>, ICloneable
    {
        private IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> dictionary = new Dictionary<TGroup, IReadOnlyList<TItem>>();
        private List<TItem> selected = new List<TItem>();

        public IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> Groups => dictionary;

        /// <summary>
        /// Offers the groups' items; with selectAll every item starts selected.
        /// </summary>
        protected void Init(IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> groups, bool selectAll)
        {
            dictionary = groups;
            selected = selectAll ? AllItems.ToList() : selected.Where(AllItems.Contains).ToList();
        }

        private IEnumerable<TItem> AllItems => dictionary.Values.SelectMany(items => items).Distinct();

        public IReadOnlyList<TItem> GetSelectedIds()
        {
            return selected;
        }

        /// <summary>
        /// The selected items, or none when every item is selected (no restriction).
        /// </summary>
        public IReadOnlyList<TItem> GetSelectedKeysEmptyWhenAllSelected()
        {
            return selected.Count == AllItems.Count() ? new TItem[0] : (IReadOnlyList<TItem>)selected;
        }

        public void SelectItems(IEnumerable<TItem> items)
        {
            var chosen = new HashSet<TItem>(items);
            selected = AllItems.Where(chosen.Contains).ToList();
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary =>
            dictionary.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList());

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            get { return selected.Cast<object>().ToList(); }
            set { SelectItems((value ?? new object[0]).OfType<TItem>()); }
        }

        protected abstract GroupedMultiSelector<TItem, TGroup> Create();

        protected virtual void CopyTo(GroupedMultiSelector<TItem, TGroup> selector)
        {
            selector.dictionary = dictionary;
            selector.selected = new List<TItem>(selected);
        }

        public object Clone()
        {
            GroupedMultiSelector<TItem, TGroup> copy = Create();
            CopyTo(copy);
            return copy;
        }

        public override string ToString()
        {
            return string.Join(", ", selected);
        }
    }
}
