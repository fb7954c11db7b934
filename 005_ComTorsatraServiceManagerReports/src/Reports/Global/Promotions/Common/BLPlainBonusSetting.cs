using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// A bonus setting whose transport carries nothing but its kind (flat amount, percent of
    /// deposit, offline prize, include to or exclude from a group, prize pool and LBP shares).
    /// </summary>
    public class BLPlainBonusSetting : BLBaseBonusSetting
    {
        public BLPlainBonusSetting(Type transportType)
        {
            TransportType = transportType;
        }

        public Type TransportType { get; }

        public override TAbstractBonusSetting CreateTransport()
        {
            return (TAbstractBonusSetting)Activator.CreateInstance(TransportType);
        }
    }
}
