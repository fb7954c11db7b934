using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// The entries offered by a combo box and the key of the one chosen.
    /// </summary>
    public class ComboDictionaryItems<T>
    {
        public ComboDictionaryItems(IEnumerable<ComboDictionaryItem<T>> items, T selectedKey)
        {
            Items = items.ToList();
            SelectedKey = selectedKey;
        }

        public IList<ComboDictionaryItem<T>> Items { get; }

        public T SelectedKey { get; set; }

        public ComboDictionaryItem<T> SelectedItem => Items.FirstOrDefault(item => Equals(item.Key, SelectedKey));
    }
}
