using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Picks any number of the values of a server dictionary, e.g. the statuses a report shows.
    /// </summary>
    public class ListSelector : IBaseMultiSelector<BLBaseGUID>
    {
        private List<BLBaseGUID> selected = new List<BLBaseGUID>();

        /// <summary>
        /// Lists the dictionary named by the field's [DictionarySelector].
        /// </summary>
        public ListSelector(SelectorParameters parameters)
            : this(AllDictionaries.Instance.GetDictionary(((DictionarySelectorAttribute)parameters.Attribute).DictionaryId, parameters.Server),
                   ((DictionarySelectorAttribute)parameters.Attribute).EmptyListAllowed)
        {
        }

        public ListSelector(IReadOnlyDictionary<BLBaseGUID, string> items, bool emptyListAllowed = true)
        {
            Items = items;
            EmptyListAllowed = emptyListAllowed;
        }

        public IReadOnlyDictionary<BLBaseGUID, string> Items { get; }

        /// <summary>
        /// Whether nothing selected is a valid choice (it then means no restriction).
        /// </summary>
        public bool EmptyListAllowed { get; }

        /// <summary>
        /// The selected ids, in the dictionary's order; ids that are not in it are ignored.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> Selected
        {
            get { return selected; }
            set { SelectItems(value ?? new BLBaseGUID[0]); }
        }

        public IReadOnlyList<BLBaseGUID> GetSelectedIds()
        {
            return selected;
        }

        public void SelectItems(params BLBaseGUID[] ids)
        {
            SelectItems((IEnumerable<BLBaseGUID>)ids);
        }

        public void SelectItems(IEnumerable<BLBaseGUID> ids)
        {
            var chosen = new HashSet<BLBaseGUID>(ids);
            selected = Items.Keys.Where(chosen.Contains).ToList();
        }

        public override string ToString()
        {
            return string.Join(", ", selected.Select(id => Items[id]));
        }
    }
}
