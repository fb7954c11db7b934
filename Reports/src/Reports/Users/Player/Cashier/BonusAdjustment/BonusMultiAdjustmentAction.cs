/*
 * Provides the "BM adjustment" action for several selected rows. It requires the named permission,
 * and it is enabled only when every selected row is a registered player. When run, it collects the
 * players behind the rows and starts the bonus adjustment flow for all of them at once.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	internal class BonusMultiAdjustmentAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "BM adjustment";
		}

		protected override string Permission
		{
			get
			{
				return "Make mass BM adjustment";
			}
		}

		/// <summary>
		/// Every selected object must be a BLPlayerSummaryInfo; Cast throws InvalidCastException
		/// otherwise. All returns true for an empty selection.
		/// </summary>
		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			return selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// Maps each summary row to its Player and materialises the list with ToList before it
			// is given to the action logic. Call then runs the bonus adjustment for the whole
			// list.
			new BonusAdjustmentActionLogic(selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo>().Select((Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo info) => info.Player).ToList(), server).Call();
		}
	}
}
