/*
 * Keeps the offered items in groups, plus a list of selected items that is replaced on every
 * change rather than edited. Selection by key goes through SelectItems, and selection by item
 * object through the IGroupedMultiSelector setter. Both keep only offered items, in group order.
 * Clone asks the derived class for a blank instance with Create and lets CopyTo fill it, so
 * derived fields are copied only if their CopyTo override copies them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Picks any number of values offered in groups, each shown by its caption. Derived selectors
    /// give Create and copy their own state in CopyTo, so that Clone copies them whole.
    /// </summary>
    public abstract class GroupedComboItemsMultiSelector<T, TGroup> : IGroupedMultiSelector, ICloneable
    {
        private IReadOnlyDictionary<TGroup, IReadOnlyList<ComboDictionaryItem<T>>> groups =
            new Dictionary<TGroup, IReadOnlyList<ComboDictionaryItem<T>>>();
        private List<ComboDictionaryItem<T>> selected = new List<ComboDictionaryItem<T>>();

        protected void Init(IReadOnlyDictionary<TGroup, IReadOnlyList<ComboDictionaryItem<T>>> items, bool selectAll)
        {
            groups = items;
            // Selects either every offered item or none; any earlier selection is discarded, not
            // matched against the new groups.
            selected = selectAll ? AllItems.ToList() : new List<ComboDictionaryItem<T>>();
        }

        private IEnumerable<ComboDictionaryItem<T>> AllItems => groups.Values.SelectMany(items => items);

        public List<T> GetSelectedIds()
        {
            return selected.Select(item => item.Key).ToList();
        }

        public void SelectItems(IEnumerable<T> values)
        {
            var chosen = new HashSet<T>(values);
            // A key offered in two groups selects both items.
            selected = AllItems.Where(item => chosen.Contains(item.Key)).ToList();
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary =>
            groups.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList());

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            get { return selected.Cast<object>().ToList(); }
            // Matches the given objects against the offered items with Equals; a null value clears
            // the selection.
            set { selected = AllItems.Where((value ?? new object[0]).Contains).ToList(); }
        }

        protected abstract GroupedComboItemsMultiSelector<T, TGroup> Create();

        protected virtual void CopyTo(GroupedComboItemsMultiSelector<T, TGroup> selector)
        {
            // The groups are shared with the copy, while the selected list is copied, so the two
            // selections can change independently.
            selector.groups = groups;
            selector.selected = new List<ComboDictionaryItem<T>>(selected);
        }

        public object Clone()
        {
            GroupedComboItemsMultiSelector<T, TGroup> copy = Create();
            CopyTo(copy);
            return copy;
        }

        public override string ToString()
        {
            return string.Join(", ", selected);
        }
    }
}
