/*
 * Hand-history action for opponent tournament rows. It is enabled only when the selected report's
 * HeroHands is above zero, and it runs by passing that row to
 * DetailedHandHistoryService.ViewOpponentHandHistory. Both methods cast the selection to
 * OpponentTournamentReport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class ViewOpponentTournamentHandHistoryAction : BaseViewDetailedHandHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((OpponentTournamentReport)selectedObject).HeroHands > 0;
        }

        protected override void Execute(BLBase selectedObject)
        {
            DetailedHandHistoryService.ViewOpponentHandHistory((OpponentTournamentReport)selectedObject);
        }
    }
}
