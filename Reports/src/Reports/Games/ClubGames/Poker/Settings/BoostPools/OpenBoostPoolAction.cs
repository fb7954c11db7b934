/*
 * Opens a boost pool by forwarding to OpenPokerPoolSettingsAction. It fetches that action from
 * ActionManager and checks its state for the same arguments. It calls the action only when that
 * state is Enabled.
 */
using System;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    internal class OpenBoostPoolAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open boost pool";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("View poker table group",
                "Edit poker table group");
        }

        /// <summary>
        /// Any state other than Enabled ends the call silently, with no message.
        /// </summary>
        protected override void Execute(ActionArgs args)
        {
            Type openPokerPoolSettingsActionType = typeof(OpenPokerPoolSettingsAction);
            IAction openPokerPoolSettingsAction = ActionManager.Instance.GetAction(openPokerPoolSettingsActionType);
            ActionState openPokerPoolSettingsActionState = openPokerPoolSettingsAction.CheckActionState(args);
            if (openPokerPoolSettingsActionState != ActionState.Enabled)
            {
                return;
            }

            openPokerPoolSettingsAction.Call(args);
        }

        /// <summary>
        /// Left empty because the ActionArgs overload above does the work.
        /// </summary>
        protected override void Execute(BizLogic.BLBase selectedObject)
        {
        }
    }
}
