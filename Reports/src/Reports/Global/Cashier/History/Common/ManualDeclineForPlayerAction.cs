/*
 * Manual decline for Player Explorer. It behaves the same but is gated by the Player Explorer
 * rollback-transaction permission string.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ManualDeclineForPlayerAction : ManualDeclineAction
	{
		protected override string Permission
		{
			get
			{
				return "Rollback transaction (Player Explorer)";
			}
		}
	}
}
