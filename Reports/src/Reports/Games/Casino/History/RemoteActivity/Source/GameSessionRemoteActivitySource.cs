using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a game session.
    /// </summary>
    internal class GameSessionRemoteActivitySource : RemoteActivitySource
    {
        public GameSessionRemoteActivitySource(TGameSessionRemoteActivitySource source, IServer server)
            : base(source, server)
        {
        }
    }
}
