/*
 * Approve and decline actions on promotion usages in a report grid. CheckActionState shows the
 * action only when at least one selected usage has one of the four P2P promo types. GetExecutable
 * picks the usages the action can work on. CheckState and Execute both call GetExecutable, so the
 * usages that enable the action are the same ones that are sent. Execute asks for a memo in a
 * modal dialog and then sends one asynchronous status-change call for all those usages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;

    /// <summary>
    /// The approval flag passed by each derived constructor chooses whether the shared Execute path
    /// approves (true) or declines (false).
    /// </summary>
    internal abstract class ApproveDeclinePromoUsageAction : MultiSelectionReportAction
    {
        private readonly bool approval;

        protected ApproveDeclinePromoUsageAction(bool approval)
        {
            this.approval = approval;
        }

        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // Server constants are read from the first selected object only, so every selected
            // usage is expected to belong to that same server.
            var server = SessionDataCache.Instance[selectedObjects.First().Server];
            var p2pPromoTypes = new[]
            {
                server.Constants.PromoTypes.P2PEarnedCp, server.Constants.PromoTypes.P2PAccumulativeDeposit,
                server.Constants.PromoTypes.P2PGiveABonus, server.Constants.PromoTypes.P2PBonusForReferrer,
            };

            // Example: for usages of types {P2PGiveABonus, other}, one matches, so the base class
            // decides the state; if no selected usage is of a P2P type, the action is hidden.
            return selectedObjects.Cast<BLPromoUsage>().Any(promoUsage => p2pPromoTypes.Contains(promoUsage.PromoTypeId)) 
                ? base.CheckActionState(selectedObjects) 
                : ActionState.Hidden;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetExecutable(selectedObjects).Any();
        }

        /// <summary>
        /// Virtual so derived actions can narrow the set further. Here it keeps only usages whose
        /// status equals NeedApproval, so usages that are already approved or declined are skipped.
        /// </summary>
        protected virtual IEnumerable<BLPromoUsage> GetExecutable(ICollection<BLBase> objects)
        {
            var statuses = SessionDataCache.Instance[objects.First().Server].Constants.PromoUsageStatuses;
            return objects.Cast<BLPromoUsage>().Where(promoUsage => statuses.NeedApproval.Equals(promoUsage.StatusId));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var memoEditor = new MemoEditForm {Text = GetCaption(),};
            memoEditor.ShowDialog();
            // Closing the dialog with Cancel ends the action before any server call is made.
            if (memoEditor.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // GetExecutable runs again at execution time, so usages in the selection that do not
            // qualify are left out of the request.
            var usagesIds = GetExecutable(selectedObjects).Select(promoUsage => promoUsage.Guid.GetBase()).ToList();
            var bl = new BLChangePromotionUsageStatusArgs(approval, memoEditor.MemoText, usagesIds);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CHANGE_PROMOTION_USAGE_STATUS, server, bl.CreateTransport());
        }
    }
}
