using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// Fills Windows Forms combo boxes with keyed entries and reads the chosen key back.
    /// </summary>
    public static class ComboHelper
    {
        /// <summary>
        /// The first entry is chosen when no key is given.
        /// </summary>
        public static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(this IEnumerable<KeyValuePair<T, string>> items)
        {
            var list = items.Select(pair => new ComboDictionaryItem<T>(pair.Key, pair.Value)).ToList();
            return new ComboDictionaryItems<T>(list, list.Select(item => item.Key).FirstOrDefault());
        }

        public static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(this IEnumerable<KeyValuePair<T, string>> items, T selectedKey)
        {
            return new ComboDictionaryItems<T>(items.Select(pair => new ComboDictionaryItem<T>(pair.Key, pair.Value)), selectedKey);
        }

        public static T GetComboDictionaryItemKey<T>(this ComboDictionaryItems<T> items)
        {
            return items.SelectedKey;
        }

        public static void AddComboDictionaryItems<T>(this ComboDictionaryItems<T> items, ComboBoxEdit comboBox)
        {
            Fill(comboBox, items.Items);
            comboBox.SelectedItem = items.SelectedItem;
        }

        public static void AddComboDictionaryItems<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items, ComboBoxEdit comboBox)
        {
            Fill(comboBox, items.Select(pair => new ComboDictionaryItem<TKey>(pair.Key, pair.Value?.ToString())));
        }

        public static void AddComboDictionaryItems<T>(this IDictionary<T, string> items, T selectedKey, ComboBoxEdit comboBox)
        {
            items.AddComboDictionaryItems<T, string>(comboBox);
            SelectItemByKey(selectedKey, comboBox);
        }

        /// <summary>
        /// The first entry, shown as nullText, stands for no choice: its key is the empty GUID.
        /// </summary>
        public static void AddComboDictionaryItemsWithNullItem(IDictionary<BLBaseGUID, string> items, ComboBoxEdit comboBox, string nullText)
        {
            var entries = new[] { new ComboDictionaryItem<BLBaseGUID>(BLBaseGUID.EmptyGuid, nullText) }
                .Concat(items.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)));
            Fill(comboBox, entries);
        }

        /// <summary>
        /// Keeps the key of the entry chosen in the combo box (the default when none is).
        /// </summary>
        public static void SelectComboDictionaryItem<T>(this ComboDictionaryItems<T> items, ComboBoxEdit comboBox)
        {
            items.SelectedKey = GetSelectedKey<T>(comboBox);
        }

        public static T GetSelectedKey<T>(ComboBoxEdit comboBox)
        {
            return comboBox.SelectedItem is ComboDictionaryItem<T> item ? item.Key : default(T);
        }

        /// <summary>
        /// Chooses the entry of the key; when none has it, the no-choice entry if the box has one.
        /// </summary>
        public static void SelectItemByKey<T>(T key, ComboBoxEdit comboBox)
        {
            var entries = comboBox.Properties.Items.OfType<ComboDictionaryItem<T>>().ToList();
            comboBox.SelectedItem = entries.FirstOrDefault(item => Equals(item.Key, key))
                                    ?? entries.FirstOrDefault(item => BLBaseGUID.EmptyGuid.Equals(item.Key));
        }

        private static void Fill<T>(ComboBoxEdit comboBox, IEnumerable<ComboDictionaryItem<T>> entries)
        {
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(entries);
        }
    }
}
