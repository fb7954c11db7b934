/*
 * Opens an access rule selected in a report. It reloads the full rule from the server by the
 * selection's id, then checks the edit permission on that server. With that permission, the base
 * save-and-open action takes the rule and saves it with the set method, fully reloading
 * afterwards; without it, the rule is only opened. Subclasses name the two permissions.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Loads the selected access rule and opens it: for editing, saved when the admin confirms,
    /// with the edit permission; read-only with the view permission alone.
    /// </summary>
    internal abstract class OpenAccessRuleAction : SaveOpenedObjectSingleAction
    {
        protected abstract string EditPermission { get; }

        protected abstract string ViewPermission { get; }

        public override string GetCaption()
        {
            return "Open access rule";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(EditPermission, ViewPermission);
        }

        protected override MethodId SaveMethodId => MethodIdCM.SET_USER_ACCESS_RULE;

        protected override bool FullReloadAfterSave => true;

        protected override async void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            // The selected row is swapped for a freshly loaded BLAccessRule with the same id, sent
            // as a GUID array.
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_USER_ACCESS_RULES, server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObject.Guid) }, typeof(BLAccessRule));
            BLAccessRule rule = args.IsLoaded ? args.Objects.OfType<BLAccessRule>().FirstOrDefault() : null;
            // A failed load or an empty answer stops here, and nothing is opened.
            if (rule == null)
                return;
            // The permission is checked against the selection's own server, not a global one.
            if (PermissionsUtils.Check(EditPermission, server))
                base.Execute(rule);
            else
                OpenObjectManager.Instance.OpenObject(rule);
        }
    }
}
