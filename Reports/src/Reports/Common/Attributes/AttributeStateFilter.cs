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
    internal class AttributeStateFilter : ThreeStateMultiSelector
    {
        public AttributeStateFilter(SelectorParameters parameters)
        {
            var attribute = (DictionarySelectorAttribute)parameters.Attribute;
            dictionary = AllDictionaries.Instance.GetDictionary(attribute.DictionaryId, parameters.Server)
                .ToDictionary(pair => (object)pair.Key, pair => pair.Value);
        }
    }
}
