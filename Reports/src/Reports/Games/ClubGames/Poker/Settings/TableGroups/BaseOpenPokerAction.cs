using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// Opens the selected poker table group (or boost pool) in the table-group editor: for editing
    /// with the edit permission, read-only with the view permission alone.
    /// </summary>
    internal abstract class BaseOpenPokerAction : SingleSelectionAction
    {
        private readonly string viewPermission;
        private readonly string editPermission;

        protected BaseOpenPokerAction(string viewPermission, string editPermission)
        {
            this.viewPermission = viewPermission;
            this.editPermission = editPermission;
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(viewPermission, editPermission);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var actionLogic = new PokerTableGroupActionLogic(selectedObject.Server);
            if (PermissionsUtils.Check(editPermission, selectedObject.Server))
            {
                actionLogic.Edit(selectedObject.Guid);
            }
            else
            {
                actionLogic.View(selectedObject.Guid);
            }
        }
    }
}
