using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// A target odds entry of a game's gold jackpot share; it is not edited, so it is sent back
    /// as the server gave it.
    /// </summary>
    internal class BLTargetOdds : ITransportable<TTargetOdds>
    {
        private readonly TTargetOdds transport;

        public BLTargetOdds(TTargetOdds transport)
        {
            this.transport = transport;
        }

        public TTargetOdds CreateTransport()
        {
            return transport;
        }
    }
}
