/*
 * Gives a single selected live tournament a command that opens its settings editor, passing its id
 * and current status text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class OpenLiveTournamentAction : SingleSelectionAction
    {
        public override string GetCaption() => "Open live tournament settings";

        /// <summary>
        /// Declares the edit and view permission names that gate this command.
        /// </summary>
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Edit live tournament setting", "View live tournament setting");
        }

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            BLBaseGUID id = tournament.Guid;
            string tournamentStatus = tournament.Status.GetCurrentItemText;
            // These names repeat the literals in GetPermissions and are kept identical to them, so
            // the command and the editor use the same permissions.
            OpenPokerLiveTournamentSettingActionLogic actionLogic = new OpenPokerLiveTournamentSettingActionLogic(server, "Edit live tournament setting", "View live tournament setting");
            actionLogic.Call(id, tournamentStatus);
        }
    }
}
