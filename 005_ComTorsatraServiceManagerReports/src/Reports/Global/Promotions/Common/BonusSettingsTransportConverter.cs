using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Converts bonus settings between their transport classes and the bonus setting kinds.
    /// </summary>
    public static class BonusSettingsTransportConverter
    {
        /// <summary>
        /// A null transport gives null.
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
                    return new BLPlainBonusSetting(transport.GetType());
            }
        }

        /// <summary>
        /// A null array gives an empty list.
        /// </summary>
        public static IReadOnlyList<BLBaseBonusSetting> GetSettings(TAbstractBonusSetting[] transports, IServer server)
        {
            return (transports ?? new TAbstractBonusSetting[0]).Select(transport => GetSetting(transport, server)).ToList();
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
