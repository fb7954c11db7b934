using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Converts bonus settings between the transport and the model, one by one or as lists in
    /// their order.
    /// </summary>
    internal static class BonusSettingsTransportConverter
    {
        /// <summary>
        /// Null gives null.
        /// </summary>
        public static BLBaseBonusSetting GetSetting(TAbstractBonusSetting transport, IServer server)
        {
            return transport == null ? null : new BLBaseBonusSetting(transport);
        }

        /// <summary>
        /// A null list gives an empty one.
        /// </summary>
        public static IReadOnlyList<BLBaseBonusSetting> GetSettings(TAbstractBonusSetting[] transport, IServer server)
        {
            return (transport ?? new TAbstractBonusSetting[0]).Select(setting => GetSetting(setting, server)).ToList();
        }

        public static TAbstractBonusSetting[] PrepareSettings(IEnumerable<BLBaseBonusSetting> settings)
        {
            return settings?.Select(setting => setting.CreateTransport()).ToArray();
        }
    }
}
