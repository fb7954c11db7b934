/*
 * Single-selection action on a player's wallet row that makes that wallet preferred. It is hidden
 * while the report's root player summary is not an enabled player; otherwise it defers to the base
 * state check. CheckState allows only a wallet that is not already preferred and whose type, found
 * in the server's session cache, lacks the PlayMoney attribute. Work is done in the controller
 * overload, which passes the first selected wallet and the current report context to
 * MakeUserWalletPreferredActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    internal class MakePlayerWalletPreferredAction : SingleSelectionAction
    {
        #region Overrides of SingleSelectionAction

        public override string GetCaption()
        {
            return "Make preferred";
        }

        protected override string Permission => "Make wallet preferred (Player Explorer)";
        protected override void Execute(BLBase selectedObject)
        {
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            // Visibility depends on the root object rather than the selected wallet; the root must
            // be a BLPlayerSummaryInfo or the cast throws.
            if (!UserHelper.IsPlayerEnabled((BLPlayerSummaryInfo)args.Controller.GetRootObject()))
            {
                return ActionState.Hidden;
            }

            return base.CheckActionState(args);
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            BLPlayerWallet wallet = (BLPlayerWallet)selectedObject;
            BLWalletType walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(wallet.WalletType);
            // Example: an already preferred wallet yields false whatever its type; a non-preferred
            // play money wallet also yields false; a non-preferred wallet of another type yields
            // true.
            return !wallet.Preferred && !walletType.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
        }

        #endregion

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The wallet comes from controller.FirstSelectedObject rather than the selectedObject
            // parameter and must be a BLPlayerWallet for the cast to succeed.
            MakeUserWalletPreferredActionLogic makeUserWalletPreferredActionLogic = new MakeUserWalletPreferredActionLogic((BLPlayerWallet)controller.FirstSelectedObject, controller.CurrentReportContext);
            makeUserWalletPreferredActionLogic.Call();
        }
    }
}
