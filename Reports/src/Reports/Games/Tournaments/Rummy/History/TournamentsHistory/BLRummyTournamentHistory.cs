/*
 * Provides the rummy scheduled-tournament history object on top of the poker tournament history
 * logic. Only the caption and the property list are overridden. The list adds start date and time,
 * payout table and level length beyond the Sit'n'Go version.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.TournamentsHistory
{
    [ClassVersion("1.11")]
    internal class BLRummyTournamentHistory
         : BLTournamentHistory
    {
        protected BLRummyTournamentHistory(TPokerTournamentHistory transport, IServer server)
            : base(transport, server)
        { }

        public override string GetCaption()
        {
            return "Rummy Tournament History";
        }

        /// <summary>
        /// Fourteen names. Compared with the Sit'n'Go list it adds StartDate, StartTime,
        /// PayoutTable and LevelLength, and it uses TournamentSettingId in place of
        /// SitNGoSettingId.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "TournamentSettingId", "CreationDate", "StartDate", "StartTime", "NameLink",
                "CurrencyCode", "Game",
                "BuyInCostDetails", "TotalPlayers", "TotalEntries", "PayoutTable","LevelLength",
                "Seats", "StatusName"
            };
        }

        protected BLRummyTournamentHistory() { }
    }
}
