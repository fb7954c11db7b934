using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// A bonus given to a player: a promotion's, a promotional code's, a deposit bonus's, a level's
    /// or a contest's prize. The kinds that carry values derive from it; a kind that carries none
    /// is sent back as the server gave it.
    /// </summary>
    internal class BLBaseBonusSetting : ITransportable<TAbstractBonusSetting>
    {
        private readonly TAbstractBonusSetting transport;

        public BLBaseBonusSetting(TAbstractBonusSetting transport)
        {
            this.transport = transport;
        }

        protected BLBaseBonusSetting()
        {
        }

        /// <summary>
        /// A copy to edit apart from this one.
        /// </summary>
        public virtual BLBaseBonusSetting Clone()
        {
            return (BLBaseBonusSetting)MemberwiseClone();
        }

        public virtual TAbstractBonusSetting CreateTransport()
        {
            return transport;
        }
    }
}
