/*
 * Context action on a selected players-restrictions report that opens the limit editor for that
 * report's player. It is offered only while the player is enabled. A user without the edit
 * permission still gets the editor, opened read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    internal class EditGameRestrictionsAction : SingleSelectionAction
    {
        protected override string Permission => "Edit player limits (Server Explorer)";

        public override string GetCaption()
        {
            return "Edit player limits";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selected object must be a PlayersRestrictionsReport, otherwise the cast throws.
            PlayersRestrictionsReport report = (PlayersRestrictionsReport) selectedObject;
            return UserHelper.IsPlayerEnabled(report.Player);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            PlayersRestrictionsReport report = (PlayersRestrictionsReport) selectedObject;
            IServer server = report.Server;

            // The permission result only switches the editor into read-only mode; it does not
            // block the call.
            bool isReadonly = !PermissionsUtils.Check(GetPermissions(), server);

            new GameRestrictionsActionLogic(report.Player, server, controller.CurrentReportContext, isReadonly).Call();
        }
    }
}
