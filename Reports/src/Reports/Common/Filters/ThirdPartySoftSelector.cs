using System;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Picks third-party software (trackers, bots...) from the server's dictionary; nothing
    /// picked means no restriction.
    /// </summary>
    [Serializable]
    internal class ThirdPartySoftSelector : ListSelector
    {
        public ThirdPartySoftSelector(SelectorParameters parameters)
            : base(AllDictionaries.Instance.GetDictionary("DYID_THIRD_PARTY_SOFT", parameters.Server))
        {
        }
    }
}
