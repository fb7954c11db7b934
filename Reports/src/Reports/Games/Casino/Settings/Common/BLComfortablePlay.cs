using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Comfortable play of a game: the longest chain of losses, 0 when it is off. Whether the game
    /// supports it is told by its game math.
    /// </summary>
    internal class BLComfortablePlay : ITransportable<TComfortablePlay>
    {
        public BLComfortablePlay(TComfortablePlay transport, bool supportsComfortablePlay)
        {
            MaxLossChain = transport.maxLossChain;
            SupportsComfortablePlay = supportsComfortablePlay;
        }

        public int MaxLossChain { get; set; }

        public bool SupportsComfortablePlay { get; }

        public TComfortablePlay CreateTransport()
        {
            return new TComfortablePlay { maxLossChain = MaxLossChain };
        }
    }
}
