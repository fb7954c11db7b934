using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a club game.
    /// </summary>
    internal class ClubGameRemoteActivitySource : RemoteActivitySource
    {
        public ClubGameRemoteActivitySource(TClubGameRemoteActivitySource source, IServer server)
            : base(source, server)
        {
        }
    }
}
