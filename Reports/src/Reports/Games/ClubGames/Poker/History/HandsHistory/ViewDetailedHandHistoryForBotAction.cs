/*
 * Bot version of the report action: every row in the current view is cast to BLBotPokerHand and
 * its HistoryHand is passed on, along with the first selected bot hand's number and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class ViewDetailedHandHistoryForBotAction : BaseViewDetailedHandHistoryAction {
        protected override void Execute(BLBase selectedObject, IController controller) {
            var pokerHand = (BLBotPokerHand)controller.FirstSelectedObject;
            DetailedHandHistoryService.ViewHandsFromReport(
                controller
                    .CurrentReportContext
                    .GetObjectsFromView()
                    .Cast<BLBotPokerHand>()
                    .Select(report => report.HistoryHand),
                pokerHand.HandNumber,
                pokerHand.Server);
        }
    }
}
