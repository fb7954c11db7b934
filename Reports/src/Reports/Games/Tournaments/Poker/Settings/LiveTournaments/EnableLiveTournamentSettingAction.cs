/*
 * Gives a single selected live tournament an enable command, offered only while its live setting
 * status is Virgin. Execute builds the setting logic, which fixes the permission names and
 * captures the status text. It passes that logic to EnableLiveTournamentActionLogic, which shows
 * the schedule window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class EnableLiveTournamentSettingAction : SingleSelectionAction
    {
        protected override string Permission => "Enable live tournament";
        
        public override string GetCaption() => "Enable live tournament";

        protected override bool CheckState(BLBase selectedObject)
        {
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses;
            return Equals(((BLLivePokerTournament) selectedObject).LiveSettingStatus, constants.Virgin);
        }

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            // The status text is captured when the command runs and is passed on for the settings
            // window opened later.
            string currentStatus = tournament.Status.GetCurrentItemText;
            // The permission names here are the poker tournament setting ones, not the live
            // tournament setting names used by OpenLiveTournamentAction.
            EnableLiveTournamentSettingActionLogic openSettingLogic = new EnableLiveTournamentSettingActionLogic
                (server, tournament, currentStatus, "Edit poker tournament setting", "View poker tournament setting");
            
            EnableLiveTournamentActionLogic enableLiveTournamentActionLogic = new EnableLiveTournamentActionLogic(tournament, openSettingLogic);
            enableLiveTournamentActionLogic.Call();
        }
    }
}
