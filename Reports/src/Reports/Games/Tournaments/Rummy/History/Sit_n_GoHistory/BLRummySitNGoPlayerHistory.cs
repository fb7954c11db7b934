/*
 * Provides the per-player rummy Sit'n'Go history object on top of the poker player-history logic.
 * It overrides only the caption and the property list. The list extends the tournament-level one
 * with player account, balances, buy-in, place and prize.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.Sit_n_GoHistory
{
    [ClassVersion("1.12")]
    internal class BLRummySitNGoPlayerHistory
         : BLSitNGoPlayerHistory
    {
        protected BLRummySitNGoPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server)
            : base(obj, server)
        { }

        /// <summary>
        /// Uses the same caption text as the tournament-level Sit'n'Go history object.
        /// </summary>
        public override string GetCaption() { return "Rummy Sit'n'Go History"; }

        /// <summary>
        /// Twenty names. Player-specific entries such as PlayerAccount, InitialBalance,
        /// PlayerPlace, PlayerPrize and ClosingBalance sit around the shared tournament fields.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "PlayerAccount", "CreationDate", "RegistrationStart", "StartDate", "StartTime", "FinishDate", "CurrencyCode",
                "SitNGoSettingId", "NameLink", "Game", 
                "InitialBalance", "BuyIn", "KnockoutBounty", "Seats", "TotalPlayers", "TotalEntries",
                "StatusName", "PlayerPlace","PlayerPrize", "ClosingBalance"
            };
        }

        protected BLRummySitNGoPlayerHistory() { }
    }
}
