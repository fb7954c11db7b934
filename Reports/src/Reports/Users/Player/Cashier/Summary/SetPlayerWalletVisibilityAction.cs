/*
 * Single-selection action that toggles whether a player's wallet is shown. Like the make-preferred
 * action, it is hidden unless the root player summary is an enabled player, and otherwise defers
 * to the base state check. CheckState rejects preferred wallets and wallets whose type carries
 * PlayMoney. Execution passes the controller's first selected wallet and the report context to
 * SetUserWalletVisibilityActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    internal class SetPlayerWalletVisibilityAction : SingleSelectionAction
    {
        #region Overrides of SingleSelectionAction

        public override string GetCaption()
        {
            return "Show/Hide";
        }

        protected override string Permission => "Show/hide player's wallet (Player Explorer)";

        public override ActionState CheckActionState(ActionArgs args)
        {
            // The root object, not the wallet row, must be a BLPlayerSummaryInfo; another type
            // makes the cast throw.
            if (!UserHelper.IsPlayerEnabled((SummaryInfo.BLPlayerSummaryInfo)args.Controller.GetRootObject()))
            {
                return ActionState.Hidden;
            }

            return base.CheckActionState(args);
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            BLPlayerWallet wallet = (BLPlayerWallet)selectedObject;
            // A preferred wallet returns false before any cache lookup, so its visibility cannot
            // be changed through this action.
            if (wallet.Preferred)
            {
                return false;
            }
            BLWalletType walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(wallet.WalletType);
            // Reached only for non-preferred wallets; play money wallet types are excluded here as
            // well.
            return !walletType.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The target comes from controller.FirstSelectedObject and must be a BLPlayerWallet
            // for the cast to succeed.
            SetUserWalletVisibilityActionLogic setUserWalletVisibilityActionLogic = new SetUserWalletVisibilityActionLogic((BLPlayerWallet)controller.FirstSelectedObject, controller.CurrentReportContext);
            setUserWalletVisibilityActionLogic.Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
        }

        #endregion
    }
}
