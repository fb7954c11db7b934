/*
 * View model for the agent cash adjustment dialog. It passes the agent service to the base view
 * model and adds only the window caption, taken from resources, and the operation caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	class AgentCashAdjustmentViewModel : BaseUserAdjustmentViewModel
	{
		public AgentCashAdjustmentViewModel(AgentCashAdjustmentService userAdjustmentService)
			: base(userAdjustmentService)
		{
		}

		public override string Caption => Resources.CASH_ADJUSTMENT;

		public override string OperationCaption => "Adjust cash balance for";
	}
}
