/*
 * Opens one selected promotional code through PromotionalCodeActionLogic, in edit or view mode
 * depending on the user's permissions on the row's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// Opens the selected promotional code: for editing with the edit permission, read-only with
    /// the view permission alone.
    /// </summary>
    internal class OpenPromotionalCodeAction : SingleSelectionAction
    {
        private readonly string viewPermission;
        private readonly string editPermission;

        /// <summary>
        /// The permission names come from the caller and are returned together by GetPermissions.
        /// </summary>
        public OpenPromotionalCodeAction(string viewPermission, string editPermission)
        {
            this.viewPermission = viewPermission;
            this.editPermission = editPermission;
        }

        public override string GetCaption()
        {
            return "Open promotional code";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(viewPermission, editPermission);
        }

        protected override async void Execute(BLBase selectedObject)
        {
            // The edit permission is checked against the selection's own server; without it the
            // code opens in view mode. The row's type is passed on so the save call refers to the
            // same row type.
            OperationType operation = PermissionsUtils.Check(editPermission, selectedObject.Server) ? OperationType.Edit : OperationType.View;
            await new PromotionalCodeActionLogic(selectedObject.Guid, operation, selectedObject.Server, selectedObject.GetType()).Call();
        }
    }
}
