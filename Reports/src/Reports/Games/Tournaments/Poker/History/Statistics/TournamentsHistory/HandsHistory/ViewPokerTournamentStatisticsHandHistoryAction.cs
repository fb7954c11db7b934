/*
 * Opens the detailed hand history of a tournament hand statistics row. It passes the row's table
 * id, tournament id and server to DetailedHandHistoryService, with null as the third argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
    internal class ViewPokerTournamentStatisticsHandHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            PokerTournamentStatisticsHandHistoryReport history = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
            DetailedHandHistoryService.ViewTournamentHandHistory(history.TableId, history.TournamentId, null, history.Server);
        }
    }
}
