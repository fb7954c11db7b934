/*
 * Keeps a dictionary of choices and a list of selected keys, and shows itself to the grouped
 * multi-select UI as one group holding every key. Every change replaces the selected list instead
 * of editing it. Each path keeps only keys present in the dictionary, so ToString can always look
 * up a value for every selected key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Picks any number of the items of a dictionary, each shown by its value; nothing selected
    /// means no restriction.
    /// </summary>
    public abstract class BaseMultiSelector<TKey, TValue> : IGroupedMultiSelector, ICloneable
    {
        private IDictionary<TKey, TValue> items = new Dictionary<TKey, TValue>();
        private List<TKey> selected = new List<TKey>();

        protected BaseMultiSelector()
        {
        }

        protected BaseMultiSelector(BaseMultiSelector<TKey, TValue> selector)
        {
            // The dictionary is shared with the source, not copied; only the selection is copied.
            items = selector.items;
            selected = new List<TKey>(selector.selected);
        }

        public IReadOnlyDictionary<TKey, TValue> Items => new Dictionary<TKey, TValue>(items);

        protected void Init(IDictionary<TKey, TValue> dictionary)
        {
            items = dictionary;
            // Drops selected keys that are missing from the new dictionary.
            selected = selected.Where(items.ContainsKey).ToList();
        }

        public IReadOnlyList<TKey> GetSelectedIds()
        {
            return selected;
        }

        public void SelectItems(IEnumerable<TKey> keys)
        {
            var chosen = new HashSet<TKey>(keys);
            // Keys follow the dictionary's order, and unknown or repeated keys are ignored; for
            // example, selecting 3, 3 and 9 from keys 1, 2 and 3 leaves just 3.
            selected = items.Keys.Where(chosen.Contains).ToList();
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary =>
            new Dictionary<object, IReadOnlyList<object>> { { string.Empty, items.Keys.Cast<object>().ToList() } };

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            get { return selected.Cast<object>().ToList(); }
            // A null value clears the selection, and objects that are not TKey are skipped.
            set { SelectItems((value ?? new object[0]).OfType<TKey>()); }
        }

        public abstract object Clone();

        public override string ToString()
        {
            return string.Join(", ", selected.Select(key => items[key]));
        }
    }
}
