using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// The attributes of the server dictionary that the field's [DictionarySelector] names, each
    /// required (true), refused (false) or not considered (null); keyed by the attribute ids.
    /// </summary>
    [Serializable]
    internal class AttributeStateFilter : IThreeStateMultiSelector
    {
        private readonly Dictionary<object, string> dictionary;
        private Dictionary<object, bool?> states = new Dictionary<object, bool?>();

        public AttributeStateFilter(SelectorParameters parameters)
        {
            var attribute = (DictionarySelectorAttribute)parameters.Attribute;
            dictionary = AllDictionaries.Instance.GetDictionary(attribute.DictionaryId, parameters.Server)
                .ToDictionary(pair => (object)pair.Key, pair => pair.Value);
        }

        public IReadOnlyDictionary<object, string> Dictionary => dictionary;

        public IReadOnlyDictionary<object, bool?> States
        {
            get => states;
            set => states = value?.Where(pair => dictionary.ContainsKey(pair.Key)).ToDictionary(pair => pair.Key, pair => pair.Value)
                ?? new Dictionary<object, bool?>();
        }

        public override string ToString()
        {
            return string.Join(", ", states.Where(pair => pair.Value != null)
                .Select(pair => (pair.Value == true ? "" : "not ") + dictionary[pair.Key]));
        }
    }
}
