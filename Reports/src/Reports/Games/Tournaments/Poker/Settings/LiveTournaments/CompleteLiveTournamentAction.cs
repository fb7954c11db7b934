/*
 * Lets the user complete and hide one selected live poker tournament, after a confirmation prompt.
 * The command is enabled only when the tournament has an id and is visible. Once the user
 * confirms, it sends an asynchronous server request that carries that id.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class CompleteLiveTournamentAction : SingleSelectionAction
    {
        protected override string Permission => "Complete and hide live tournament";

        public override string GetCaption() => "Complete and hide live tournament";

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            // A tournament without an id, or whose visibility is anything other than true, gets
            // Disabled rather than Hidden.
            return tournament.TournamentId != null && tournament.TournamentVisible == true ? ActionState.Enabled : ActionState.Disabled;
        }

        /// <summary>
        /// Returns true when the answer is not Yes, so a true result means cancel.
        /// </summary>
        private static bool ShowMessageDialog(string tournamentName)
        {
            return MessageHelper.ShowQuestionMessage($"Complete and hide '{tournamentName}' live tournament? You cannot enable it again.",
                                                     "Complete and hide live tournament") != DialogResult.Yes;
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            IServer server = tournament.Server;

            if (ShowMessageDialog(tournament.Name))
            {
                return;
            }

            // The call is fired asynchronously, and the method returns without waiting for its
            // outcome.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.COMPLETE_POKER_LIVE_TOURNAMENT, server, TLConverter.PrepareGuid(tournament.TournamentId));
        }
    }
}
