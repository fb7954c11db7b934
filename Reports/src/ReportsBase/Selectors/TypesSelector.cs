using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// One value of a server dictionary, e.g. a row's status, shown by its text.
    /// </summary>
    public class TypesSelector
    {
        /// <summary>
        /// Offers the dictionary named by the field's [DictionarySelector]; its first value is
        /// selected unless no value is allowed or the default is skipped.
        /// </summary>
        public TypesSelector(SelectorParameters parameters)
            : this((DictionarySelectorAttribute)parameters.Attribute, AllDictionaries.Instance.GetDictionary(((DictionarySelectorAttribute)parameters.Attribute).DictionaryId, parameters.Server))
        {
        }

        private TypesSelector(DictionarySelectorAttribute attribute, IReadOnlyDictionary<BLBaseGUID, string> items)
            : this(items, attribute.EmptyListAllowed || attribute.SkipDefault ? null : items.Keys.FirstOrDefault(), attribute.EmptyListAllowed)
        {
        }

        public TypesSelector(string dictionaryId, IServer server, BLBaseGUID selected, bool emptyAllowed = false)
            : this(AllDictionaries.Instance.GetDictionary(dictionaryId, server), selected, emptyAllowed)
        {
        }

        public TypesSelector(IReadOnlyDictionary<BLBaseGUID, string> items, BLBaseGUID selected, bool emptyAllowed = false)
        {
            Items = items;
            Selected = selected;
            EmptyAllowed = emptyAllowed;
        }

        public TypesSelector(TypesSelector selector)
            : this(selector.Items, selector.Selected, selector.EmptyAllowed)
        {
        }

        public IReadOnlyDictionary<BLBaseGUID, string> Items { get; }

        public BLBaseGUID Selected { get; set; }

        /// <summary>
        /// Whether no value is a valid choice.
        /// </summary>
        public bool EmptyAllowed { get; }

        /// <summary>
        /// The text of the selected value; empty when none is selected or the dictionary lacks it.
        /// </summary>
        public string GetCurrentItemText =>
            Selected != null && Items.TryGetValue(Selected, out string text) ? text : string.Empty;

        public override bool Equals(object obj)
        {
            return obj is TypesSelector other && Equals(Selected, other.Selected);
        }

        public override int GetHashCode()
        {
            return Selected?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return GetCurrentItemText;
        }
    }
}
