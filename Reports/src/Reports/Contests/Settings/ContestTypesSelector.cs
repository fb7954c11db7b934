using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Picks any number of the server's contest types; none picked means all.
    /// </summary>
    internal class ContestTypesSelector : ListSelector
    {
        public ContestTypesSelector(SelectorParameters parameters)
            : base(AllDictionaries.Instance.GetDictionary("DYID_CONTEST_TYPE", parameters.Server))
        {
        }
    }
}
