/*
 * Concrete approve action. It passes true as the approval flag, gives the memo dialog its "Approve
 * usage" caption, needs the Server Explorer permission and allows only usages whose player is
 * enabled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using System.Collections.Generic;
    using System.Linq;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

    internal class ApprovePromoUsageAction : ApproveDeclinePromoUsageAction
    {
        public ApprovePromoUsageAction() : base(true)
        {}

        public override string GetCaption()
        {
            return "Approve usage";
        }

        protected override string Permission => "Approve promotion usage (Server Explorer)";

        /// <summary>
        /// Runs after the base NeedApproval filter, so a pending usage whose player is disabled
        /// neither enables the action nor goes into the request.
        /// </summary>
        protected override IEnumerable<BLPromoUsage> GetExecutable(ICollection<BLBase> objects)
        {
            return base.GetExecutable(objects).Where(promoUsage => UserHelper.IsPlayerEnabled(promoUsage.Player));
        }
    }
}
