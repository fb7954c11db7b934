/*
 * Approve action that differs from its base only in needing the Player Explorer approval
 * permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    internal class ApprovePlayerPromoUsageAction : ApprovePromoUsageAction
    {
        protected override string Permission => "Approve promotion usage (Player Explorer)";
    }
}
