/*
 * Provides the per-player rummy tournament history object on top of the poker tournament
 * player-history logic. It overrides only the caption and the property list. The list adds payout
 * table and level length to the player fields used by the Sit'n'Go player history.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.TournamentsHistory
{
    [ClassVersion("1.11")]
    internal class BLRummyTournamentPlayerHistory
         : BLTournamentPlayerHistory
    {
        protected BLRummyTournamentPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server)
            : base(obj, server)
        { }

        /// <summary>
        /// Uses the same caption text as the tournament-level rummy history object.
        /// </summary>
        public override string GetCaption()
        {
            return "Rummy Tournament History";
        }
        /// <summary>
        /// Twenty names. It matches the Sit'n'Go player list except that PayoutTable and
        /// LevelLength replace TotalPlayers and TotalEntries, and TournamentSettingId replaces
        /// SitNGoSettingId.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "PlayerAccount", "CreationDate", "RegistrationStart", "StartDate", "StartTime", "FinishDate", "CurrencyCode",
                "TournamentSettingId", "NameLink", "Game", 
                "InitialBalance", "BuyIn", "KnockoutBounty", "PayoutTable","LevelLength", "Seats",
                "StatusName", "PlayerPlace","PlayerPrize", "ClosingBalance"
            };
        }

        protected BLRummyTournamentPlayerHistory() { }
    }
}
