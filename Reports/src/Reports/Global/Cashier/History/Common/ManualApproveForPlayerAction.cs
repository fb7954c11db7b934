/*
 * Manual approve for Player Explorer. It behaves the same but is gated by the Player Explorer
 * commit-transaction permission string.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ManualApproveForPlayerAction : ManualApproveAction
	{
		protected override string Permission
		{
			get
			{
				return "Commit transaction (Player Explorer)";
			}
		}
	}
}
