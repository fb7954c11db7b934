using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// The items a combo box offers and the key chosen among them; the first key is chosen until
    /// another is.
    /// </summary>
    public class ComboDictionaryItems<T> : List<ComboDictionaryItem<T>>
    {
        public ComboDictionaryItems(IEnumerable<ComboDictionaryItem<T>> items) : base(items)
        {
            SelectedKey = Count == 0 ? default(T) : this[0].Key;
        }

        public T SelectedKey { get; set; }

        public ComboDictionaryItem<T> SelectedItem => this.FirstOrDefault(item => Equals(item.Key, SelectedKey));
    }
}
