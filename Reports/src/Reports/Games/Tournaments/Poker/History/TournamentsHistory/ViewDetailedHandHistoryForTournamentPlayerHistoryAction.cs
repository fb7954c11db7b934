/*
 * Opens detailed hand history for one player in one tournament. It casts the selected row to
 * BLBasePlayerSitNGoHistory and passes the tournament GUID, the row's own GUID, its entry and its
 * server to DetailedHandHistoryService.ViewTournamentPlayerHandHistory.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    internal class ViewDetailedHandHistoryForTournamentPlayerHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            BLBasePlayerSitNGoHistory history = (BLBasePlayerSitNGoHistory)selectedObject;
            DetailedHandHistoryService.ViewTournamentPlayerHandHistory(history.TournamentGuid, history.Guid, history.Entry, history.Server);
        }
    }
}
