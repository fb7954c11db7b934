using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// A bonus that a promotion, promotional code, deposit bonus, level benefit or manual bonus
    /// pays. Each kind converts to and from its own transport class; BonusSettingsTransportConverter
    /// picks the kind.
    /// </summary>
    public abstract class BLBaseBonusSetting : ITransportable<TAbstractBonusSetting>
    {
        public abstract TAbstractBonusSetting CreateTransport();
    }
}
