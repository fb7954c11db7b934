using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    /// <summary>
    /// Picks any number of the server's remote systems; none picked means all of them.
    /// </summary>
    internal class RemoteSystemSelector : ListSelector
    {
        public RemoteSystemSelector(SelectorParameters parameters)
            : base(SessionDataCache.Instance[parameters.Server].RemoteSystemsConfig.RemoteSystemNames)
        {
        }
    }
}
