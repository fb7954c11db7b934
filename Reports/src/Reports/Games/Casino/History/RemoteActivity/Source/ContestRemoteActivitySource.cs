using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a contest.
    /// </summary>
    internal class ContestRemoteActivitySource : RemoteActivitySource
    {
        public ContestRemoteActivitySource(TContestRemoteActivitySource source, IServer server)
            : base(source, server)
        {
        }
    }
}
