/*
 * Two actions that open the detailed hand history window. The report action passes every hand in
 * the current view, mapped to its HistoryHand, with the first selected hand's number. The session
 * action, enabled when the session's Hands link is shown, opens the history for the selected
 * session's guid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class ViewDetailedHandHistory : BaseViewDetailedHandHistoryAction {
        protected override void Execute(BLBase selectedObject, IController controller) {
            // The Cast below throws if any row in the view is not a BLPokerHand, not only the
            // selected one.
            var pokerHand = (BLPokerHand)controller.FirstSelectedObject;
            DetailedHandHistoryService.ViewHandsFromReport(
                controller
                    .CurrentReportContext
                    .GetObjectsFromView()
                    .Cast<BLPokerHand>()
                    .Select(report => report.HistoryHand),
                pokerHand.HandNumber,
                pokerHand.Server);
        }
    }

    internal class ViewDetailedHandHistoryForPokerSessionAction : BaseViewDetailedHandHistoryAction {
        protected override bool CheckState(BLBase selectedObject) {
            var report = (PokerGroupGameSessionReport)selectedObject;
            return report.Hands.Showlink;
        }

        protected override void Execute(BLBase selectedObject) {
            DetailedHandHistoryService.ViewPlayerHandHistory(
                selectedObject.Guid,
                selectedObject.Server);
        }
    }
}
