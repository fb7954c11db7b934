/*
 * A commit-transaction action shown with the caption Manual approve. All its behaviour is
 * inherited from CommitTransactionAction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ManualApproveAction : CommitTransactionAction
	{
		public override string GetCaption()
		{
			return "Manual approve";
		}
	}
}
