using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    /// <summary>
    /// Picks any number of the activities that remote systems report; none picked means all of
    /// them.
    /// </summary>
    internal class RemoteActivityPopupControlSelector : ListSelector
    {
        public RemoteActivityPopupControlSelector(SelectorParameters parameters)
            : base(SessionDataCache.Instance[parameters.Server].RemoteSystemActivitiesConfig.AllActivities)
        {
        }
    }
}
