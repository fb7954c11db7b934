/*
 * Agent promotional code list row. It adds nothing to the inherited row except a column order that
 * puts the agent login first.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.8")]
    internal class BLPromoCodeListItemForAgent : BLPromoCodeListItem
    {
        protected BLPromoCodeListItemForAgent(TPromoCodeListItem transport, IServer server)
            : base(transport, server)
        {
        }

        public override string[] GetOrderProperties()
        {
            // All the names listed are inherited properties.
            return new[]
            {
                nameof(this.AgentLogin), nameof(this.CreatorLogin), nameof(this.CreationDate), nameof(this.Name), nameof(this.Status),
                nameof(this.RewardMemo), nameof(this.UsageTypeMemo), nameof(this.LimitsMemo), nameof(this.UsageNumber), nameof(this.StatusChangeDate)
            };
        }
    }
}
