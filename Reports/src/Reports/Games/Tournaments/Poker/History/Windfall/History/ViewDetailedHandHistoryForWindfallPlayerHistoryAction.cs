/*
 * Opens the detailed hand history for the selected windfall player history row. It passes the
 * tournament GUID, the row's own GUID, a fixed 1 and the row's server to
 * DetailedHandHistoryService.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class ViewDetailedHandHistoryForWindfallPlayerHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            var detailedHistory = (BLPlayerPokerWindfallHistory) selectedObject;
            DetailedHandHistoryService.ViewTournamentPlayerHandHistory(detailedHistory.TournamentGuid,
                detailedHistory.Guid, 1,
                detailedHistory.Server);
        }
    }
}
