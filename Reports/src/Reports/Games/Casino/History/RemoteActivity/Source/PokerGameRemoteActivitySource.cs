using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a poker game, which may be a boost game.
    /// </summary>
    internal class PokerGameRemoteActivitySource : RemoteActivitySource
    {
        public PokerGameRemoteActivitySource(TPokerGameRemoteActivitySource source, IServer server)
            : base(source, server)
        {
            Boost = source.boost;
        }

        public bool Boost { get; }
    }
}
