/*
 * Table history action: enabled when the row's Hands link is shown, it opens table hand history
 * for the selected table's guid over the date period of the report's current filter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class ViewDetailedHandHistoryForPokerTableAction : BaseViewDetailedHandHistoryAction {
        protected override bool CheckState(BLBase selectedObject) {
            var report = (PokerTableGroupHistoryReport)selectedObject;
            return report.Hands.Showlink;
        }

        protected override void Execute(BLBase selectedObject, IController controller) {
            // The current filter is cast to PokerHistoryForServerReportFilter; any other filter
            // type makes this cast throw.
            var filter = (PokerHistoryForServerReportFilter)controller.CurrentReportContext.CurrentFilter;
            DetailedHandHistoryService.ViewTableHandHistory(
                selectedObject.Guid,
                filter.DatePeriod,
                selectedObject.Server);
        }
    }
}
