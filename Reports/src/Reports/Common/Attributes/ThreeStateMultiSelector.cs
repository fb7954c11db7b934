using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Attributes offered by a filter, each required (true), refused (false) or not considered
    /// (null); keyed by the server's attribute ids, which the derived selector fills in.
    /// </summary>
    [Serializable]
    internal abstract class ThreeStateMultiSelector : IThreeStateMultiSelector
    {
        protected Dictionary<object, string> dictionary = new Dictionary<object, string>();
        private Dictionary<object, bool?> states = new Dictionary<object, bool?>();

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
