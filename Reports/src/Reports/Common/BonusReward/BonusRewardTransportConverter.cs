/*
 * Turns transport bonus rewards into BLBonusReward values, choosing the kind text and which fields
 * to fill by the reward's runtime type. The server's session data supplies the format provider
 * kept for the text and the wallet pocket in which tournament costs are read. The list method maps
 * each array element through the single-reward method and wraps the result for summing.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    /// <summary>
    /// Builds the bonus rewards from their transport kinds.
    /// </summary>
    internal static class BonusRewardTransportConverter
    {
        /// <summary>
        /// Null gives null.
        /// </summary>
        public static BLBonusReward GetBonusReward(TBonusReward reward, IServer server)
        {
            if (reward == null)
                return null;
            var sessionData = SessionDataCache.Instance[server];
            var formatProvider = sessionData.ServerFormatProvider;
            var walletPocket = sessionData.Constants.WalletPocket;
            // The cases test the runtime type in order. Any other subtype falls to default and
            // becomes a bare "Bonus" with no name, cost or date.
            switch (reward)
            {
                case TTicketToSpecificTournamentBonusReward ticket:
                    // A missing caption leaves the name, cost and start date all null instead of
                    // throwing.
                    var tournament = ticket.tournamentCaption;
                    return new BLBonusReward("Ticket to tournament", tournament?.name,
                        tournament?.cost == null ? (Money?)null : tournament.cost.GetMoney(walletPocket),
                        tournament?.startDate, formatProvider);
                case TTicketToTournamentSettingsBonusReward ticket:
                    // Tournament settings carry no start date, so it is always null here.
                    var settings = ticket.tournamentSettingsCaption;
                    return new BLBonusReward("Ticket to tournament settings", settings?.name,
                        settings?.cost == null ? (Money?)null : settings.cost.GetMoney(walletPocket), null, formatProvider);
                case TUpgradeCpLevelBonusReward upgrade:
                    return new BLBonusReward("Comp points level", upgrade.levelName, null, null, formatProvider);
                case TRandomBonusReward random:
                    return new BLBonusReward("Random prize", random.name, null, null, formatProvider);
                default:
                    return new BLBonusReward("Bonus", null, null, null, formatProvider);
            }
        }

        /// <summary>
        /// Null gives an empty list.
        /// </summary>
        public static SummableValues<BLBonusReward> GetBonusRewardSummableValues(TBonusReward[] rewards, IServer server)
        {
            // A null element of the array becomes a null entry in the list.
            return new SummableValues<BLBonusReward>(
                (rewards ?? Array.Empty<TBonusReward>()).Select(reward => GetBonusReward(reward, server)).ToList());
        }
    }
}
