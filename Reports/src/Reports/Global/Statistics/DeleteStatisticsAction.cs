/*
 * Report action, guarded by the "Manage statistics" permission, that deletes the statistics
 * selected in a report. Execute collects the base GUID of every selected object, takes a name from
 * the first selection for the question, and runs the delete logic, which asks for confirmation
 * before deleting anything.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	using Reports.Global.Statistics.Report;

	public class DeleteStatisticsAction : MultiSelectionReportAction
	{
		#region Protected members

		protected override string Permission
		{
			get { return "Manage statistics"; }
		}

		protected override void Execute(IList<BizLogic.BLBase> selectedObjects, BizLogic.IServer server)
		{
			ICollection<BizLogic.BLBaseGUID> guids = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			// Only the first selection's name is used, and the question shows it only when one
			// statistic is selected.
			var statistic = CollectionUtils.GetFirstElement<BLStatisticsReport>(selectedObjects);

			new DeleteStatisticsActionLogic(new PlayerStatisticsService(server), guids, server, statistic.Name).Call();
		}

		public override string GetCaption() => "Delete statistics";

		#endregion
	}
}
