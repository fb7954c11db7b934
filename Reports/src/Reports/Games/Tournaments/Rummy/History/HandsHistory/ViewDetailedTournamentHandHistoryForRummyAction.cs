/*
 * Menu action for one selected object that turns the selection into a tournament id. It passes
 * that id, together with the object's server, to ShowForm.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.HandsHistory
{
    internal class ViewDetailedTournamentHandHistoryForRummyAction : SingleSelectionAction
    {
        private const int MAX_COUNT_RECORD = 50;


        public override string GetCaption()
        {
            return "View detailed hand history (RUMMY)";
        }

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            // Defaults to the selected object's own id, so any selection that is not a poker
            // tournament hand is treated as the tournament itself.
            BLBaseGUID tournamentId = selectedObject.Guid;
            if (selectedObject is BLBasePokerTournamentHand)
            {
                // A hand carries the id of its tournament, which replaces the hand's own id here.
                tournamentId = ((BLBasePokerTournamentHand)selectedObject).TournamentId;
            }

            ShowForm(tournamentId, selectedObject.Server);
        }

        private static void ShowForm(BLBaseGUID tournamentId, IServer server)
        {
        }
    }
}
