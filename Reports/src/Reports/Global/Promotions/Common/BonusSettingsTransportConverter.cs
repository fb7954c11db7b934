using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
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
        /// Null gives null; a kind that carries no values stays a BLBaseBonusSetting.
        /// </summary>
        public static BLBaseBonusSetting GetSetting(TAbstractBonusSetting transport, IServer server)
        {
            switch (transport)
            {
                case null:
                    return null;
                case TRandomPrizeBonusSetting randomPrize:
                    return new BLRandomPrizeBonusSetting(randomPrize, server);
                case TTicketBonusSetting ticket:
                    return new BLTicketBonusSetting(ticket);
                case TSpecificTicketBonusSetting specificTicket:
                    return new BLSpecificTicketBonusSetting(specificTicket);
                case TUpgradeCpLevelBonusSetting upgradeCpLevel:
                    return new BLUpgradeCpLevelBonusSetting(upgradeCpLevel);
                default:
                    return new BLBaseBonusSetting(transport);
            }
        }

        /// <summary>
        /// A null list gives an empty one.
        /// </summary>
        public static IReadOnlyList<BLBaseBonusSetting> GetSettings(TAbstractBonusSetting[] transport, IServer server)
        {
            return (transport ?? new TAbstractBonusSetting[0]).Select(setting => GetSetting(setting, server)).ToList();
        }

        /// <summary>
        /// A null list gives null.
        /// </summary>
        public static TAbstractBonusSetting[] PrepareSettings(IEnumerable<BLBaseBonusSetting> settings)
        {
            return settings?.Select(setting => setting.CreateTransport()).ToArray();
        }
    }
}
