/*
 * Provides the "Cash adjustment" action for several selected rows. It needs the mass-cash
 * permission, and it is enabled only when every selected row is a registered player. When run, it
 * gathers the players behind the rows and starts one cash adjustment flow for all of them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class CashMultiAdjustmentAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Cash adjustment";
		}

		protected override string Permission
		{
			get
			{
				return "Make mass player cash adjustment";
			}
		}

		/// <summary>
		/// Cast throws if any selected object is not a BLPlayerSummaryInfo. An empty selection
		/// passes, because All is true on no items.
		/// </summary>
		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			return selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// ToList fixes the list of players before the action logic is built. The same amount
			// is then applied to every player in it.
			new CashAdjustmentActionLogic(selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo>().Select((Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo info) => info.Player).ToList(), server).Call();
		}
	}
}
