/*
 * Restart-transaction action for Player Explorer. It differs from RestartTransactionAction only in
 * its Player Explorer permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class RestartTransactionForPlayerAction : Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions.RestartTransactionAction
	{
		protected override string Permission
		{
			get
			{
				return "Restart transaction (Player Explorer)";
			}
		}
	}
}
