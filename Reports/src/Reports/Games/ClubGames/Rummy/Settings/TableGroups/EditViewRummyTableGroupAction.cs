/*
 * Opens a selected rummy table group, choosing the mode from the user's permissions on its server
 * and the group's Active state.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class EditViewRummyTableGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open rummy table group settings";
        }

        public override PermissionsInfo GetPermissions()
        {
            // Lists both the edit and view permission names; Execute then checks each one itself.
            return new PermissionsInfo("Edit Rummy table group", "View Rummy table group");
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLRummyTableGroup rummyTableGroup = (BLRummyTableGroup)selectedObject;
            IServer server = rummyTableGroup.Server;

            // Edit mode is offered only for inactive groups. An active group, or a user without
            // edit rights, falls to view mode when view is permitted.
            if (PermissionsUtils.Check("Edit Rummy table group", server) && !rummyTableGroup.Active)
            {
                new RummyTableGroupActionLogic(rummyTableGroup, server, OperationType.Edit).Call();
            }
            else if (PermissionsUtils.Check("View Rummy table group", server))
            {
                new RummyTableGroupActionLogic(rummyTableGroup, server, OperationType.View).Call();
            }
            else
            {
                // With neither permission, the group is handed to OpenObjectManager with true
                // instead of the settings logic.
                OpenObjectManager.Instance.OpenObject(rummyTableGroup, true);
            }
        }
    }
}
