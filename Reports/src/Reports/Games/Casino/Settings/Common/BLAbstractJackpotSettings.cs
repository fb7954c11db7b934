using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Settings of one jackpot kind, as a jackpot holds them; each kind builds its own transport.
    /// </summary>
    internal abstract class BLAbstractJackpotSettings : ITransportable<TAbstractJackpotSettings>
    {
        public abstract TAbstractJackpotSettings CreateTransport();
    }
}
