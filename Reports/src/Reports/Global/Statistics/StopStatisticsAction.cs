/*
 * Stops gathering for the selected statistics: their base GUIDs and the first row's name go to
 * StopStatisticsActionLogic, which works through the player statistics service.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	using Reports.Global.Statistics.Report;

	/// <summary>
	/// Stops gathering the selected statistics, after a question.
	/// </summary>
	public class StopStatisticsAction : MultiSelectionReportAction
	{
		protected override string Permission
		{
			get { return "Manage statistics"; }
		}

		protected override void Execute(IList<BizLogic.BLBase> selectedObjects, BizLogic.IServer server)
		{
			// The ids of every selected row are collected, not just the first.
			ICollection<BizLogic.BLBaseGUID> guids = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			var statistic = CollectionUtils.GetFirstElement<BLStatisticsReport>(selectedObjects);

			new StopStatisticsActionLogic(new PlayerStatisticsService(server), guids, server, statistic.Name).Call();
		}

		public override string GetCaption() => "Stop statistics";
	}
}
