using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a game bonus.
    /// </summary>
    internal class GameBonusRemoteActivitySource : RemoteActivitySource
    {
        public GameBonusRemoteActivitySource(TGameBonusRemoteActivitySource source, IServer server)
            : base(source, server)
        {
        }
    }
}
