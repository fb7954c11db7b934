/*
 * A rollback-transaction action shown with the caption Manual decline. All its behaviour is
 * inherited from RollbackTransactionAction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ManualDeclineAction : RollbackTransactionAction
	{
		public override string GetCaption()
		{
			return "Manual decline";
		}
	}
}
