using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Base of the report actions: a caption, the permission that offers the action, and the state
    /// that the selection gives it. An admin without the permission does not see the action.
    /// </summary>
    public abstract class ReportAction : IAction, ITreeConfigActionItem
    {
        public abstract string GetCaption();

        /// <summary>
        /// The permission that offers the action; an action that names none (and does not override
        /// GetPermissions) is hidden.
        /// </summary>
        protected virtual string Permission => null;

        public virtual PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(Permission);
        }

        /// <summary>
        /// The keyboard shortcut of the action, e.g. "ctrl+h"; null when it has none.
        /// </summary>
        public virtual string KeyGesture => null;

        public virtual ActionState CheckActionState(ActionArgs args)
        {
            return PermissionsUtils.Check(GetPermissions(), args.Controller.CurrentServer) ? ActionState.Enabled : ActionState.Hidden;
        }

        public void Call(ActionArgs args)
        {
            if (CheckActionState(args) == ActionState.Enabled)
                Execute(args);
        }

        protected abstract void Execute(ActionArgs args);

        /// <summary>
        /// Hidden without the permission on the object's server, else Enabled or Disabled by the
        /// check of the objects.
        /// </summary>
        protected ActionState GetState(IServer server, bool check)
        {
            if (!PermissionsUtils.Check(GetPermissions(), server))
                return ActionState.Hidden;
            return check ? ActionState.Enabled : ActionState.Disabled;
        }
    }
}
