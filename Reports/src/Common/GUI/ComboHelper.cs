using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// Fills combo boxes with keys shown by their captions and reads the chosen key back.
    /// </summary>
    public static class ComboHelper
    {
        public static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(this IEnumerable<KeyValuePair<T, string>> items)
        {
            return new ComboDictionaryItems<T>(items.Select(pair => new ComboDictionaryItem<T>(pair.Key, pair.Value)));
        }

        public static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(this IEnumerable<KeyValuePair<T, string>> items, T selected)
        {
            var result = CreateComboDictionaryItems(items);
            result.SelectedKey = selected;
            return result;
        }

        public static T GetComboDictionaryItemKey<T>(this ComboDictionaryItems<T> items)
        {
            return items.SelectedKey;
        }

        /// <summary>
        /// Shows the items and selects the chosen one.
        /// </summary>
        public static void AddComboDictionaryItems<T>(this ComboDictionaryItems<T> items, ComboBoxEdit combo)
        {
            Fill(combo, items);
            combo.SelectedItem = items.SelectedItem;
        }

        /// <summary>
        /// Takes the item selected in the combo box as the chosen one.
        /// </summary>
        public static void SelectComboDictionaryItem<T>(this ComboDictionaryItems<T> items, ComboBoxEdit combo)
        {
            if (combo.SelectedItem is ComboDictionaryItem<T> item)
            {
                items.SelectedKey = item.Key;
            }
        }

        public static void AddComboDictionaryItems<TKey, TValue>(this IDictionary<TKey, TValue> items, ComboBoxEdit combo)
        {
            Fill(combo, items.Select(pair => new ComboDictionaryItem<TKey>(pair.Key, pair.Value?.ToString())));
        }

        public static void AddComboDictionaryItems<TKey, TValue>(this IDictionary<TKey, TValue> items, TKey selected, ComboBoxEdit combo)
        {
            AddComboDictionaryItems(items, combo);
            SelectItemByKey(selected, combo);
        }

        /// <summary>
        /// Puts an item standing for no choice, shown as nullText, before the items: its key is
        /// the empty GUID.
        /// </summary>
        public static void AddComboDictionaryItemsWithNullItem(IDictionary<BLBaseGUID, string> items, ComboBoxEdit combo, string nullText)
        {
            Fill(combo, new[] { new ComboDictionaryItem<BLBaseGUID>(BLBaseGUID.EmptyGuid, nullText) }
                .Concat(items.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value))));
        }

        /// <summary>
        /// The key of the selected item; the default of T when none is selected.
        /// </summary>
        public static T GetSelectedKey<T>(this ComboBoxEdit combo)
        {
            return combo.SelectedItem is ComboDictionaryItem<T> item ? item.Key : default(T);
        }

        /// <summary>
        /// Selects the item of the key; when no item has it, the no-choice item if there is one,
        /// else nothing.
        /// </summary>
        public static void SelectItemByKey<T>(T key, ComboBoxEdit combo)
        {
            var items = combo.Properties.Items.OfType<ComboDictionaryItem<T>>().ToList();
            combo.SelectedItem = items.FirstOrDefault(item => Equals(item.Key, key))
                                 ?? items.FirstOrDefault(item => BLBaseGUID.EmptyGuid.Equals(item.Key));
        }

        private static void Fill<T>(ComboBoxEdit combo, IEnumerable<ComboDictionaryItem<T>> items)
        {
            combo.Properties.Items.Clear();
            combo.Properties.Items.AddRange(items.Cast<object>());
        }
    }
}
