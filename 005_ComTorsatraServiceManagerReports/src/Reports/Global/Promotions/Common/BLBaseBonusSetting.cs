using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// A bonus given to a player: a promotion's, a promotional code's or a contest's prize. A kind
    /// that is not edited is sent back as the server gave it.
    /// </summary>
    internal class BLBaseBonusSetting : ITransportable<TAbstractBonusSetting>
    {
        private readonly TAbstractBonusSetting transport;

        public BLBaseBonusSetting(TAbstractBonusSetting transport)
        {
            this.transport = transport;
        }

        public virtual TAbstractBonusSetting CreateTransport()
        {
            return transport;
        }
    }
}
