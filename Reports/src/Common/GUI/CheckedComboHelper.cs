/*
 * Moves choices between selectors and WinForms checked list boxes. The Add methods wrap each key
 * and caption in a ComboDictionaryItem and check the items whose keys were already chosen. The
 * Select methods read the keys of the checked items back into the source. The read side expects
 * the box to have been filled by the matching Add method with the same key type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// Fills checked lists with keys shown by their captions, the chosen ones checked, and reads
    /// the checked keys back.
    /// </summary>
    public static class CheckedComboHelper
    {
        public static void AddComboDictionaryItems(ListSelector list, CheckedListBox listBox)
        {
            AddItems(list.Items.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)), list.Selected, listBox);
        }

        public static void AddComboDictionaryItems<T>(CheckedComboDictionaryItems<T> list, CheckedListBox listBox)
        {
            AddItems(list, list.CheckedKeys, listBox);
        }

        public static void SelectItems(ListSelector list, CheckedListBox listBox)
        {
            list.SelectItems(GetCheckedKeys<BLBaseGUID>(listBox));
        }

        public static void SelectCheckedComboDictionaryItems<T>(CheckedComboDictionaryItems<T> list, CheckedListBox listBox)
        {
            list.CheckedKeys = GetCheckedKeys<T>(listBox);
        }

        private static void AddItems<T>(IEnumerable<ComboDictionaryItem<T>> items, IEnumerable<T> checkedKeys, CheckedListBox listBox)
        {
            // A set gives one lookup per item, and duplicate checked keys collapse into one. Items
            // are appended, so a box that was not cleared first keeps its older entries.
            var chosen = new HashSet<T>(checkedKeys);
            foreach (var item in items)
            {
                listBox.Items.Add(item, chosen.Contains(item.Key));
            }
        }

        private static IList<T> GetCheckedKeys<T>(CheckedListBox listBox)
        {
            // The cast throws if a checked item is not a ComboDictionaryItem of this key type.
            return listBox.CheckedItems.Cast<ComboDictionaryItem<T>>().Select(item => item.Key).ToList();
        }
    }
}
