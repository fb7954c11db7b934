/*
 * Opens the detailed hand history for a poker tournament table row, enabled only when the row's
 * Hands value has Showlink set. It passes the table GUID, the tournament id, the current filter's
 * date period and the row's server to DetailedHandHistoryService.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class ViewDetailedHandHistoryForPokerTournamentTableAction : BaseViewDetailedHandHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLBasePokerTournamentTable)selectedObject).Hands.Showlink;
        }

        protected override void Execute(BLBase selectedObject, ReportsBase.IController controller)
        {
            // The current report filter is cast to BLBasePokerTableFilter, and it supplies the
            // date period used for the history.
            var filter = (BLBasePokerTableFilter)controller.CurrentReportContext.CurrentFilter;

            var detailedInfo = (BLBasePokerTournamentTable)selectedObject;
            DetailedHandHistoryService.ViewTournamentHandHistory(
                detailedInfo.Guid,
                detailedInfo.TournamentId,
                filter.DatePeriod,
                detailedInfo.Server);
        }
    }
}
