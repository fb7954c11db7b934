/*
 * Declares the comp points levels report: BLCompPointsLevelsReport rows loaded through
 * GET_COMP_POINTS_LEVELS_REPORT with BLEmptyFilter. It has a single action,
 * CompPointsLevelsAction, which is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players' comp points levels, managed from here.
	/// </summary>
	public class CompPointsLevelsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Levels";
		public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_LEVELS_REPORT;
		public override Type TargetObjectType => typeof(BLCompPointsLevelsReport);
		/// <summary>
		/// Unlike the slot timeouts and play limits descriptors, this one does not override
		/// VisibleFilter even though it uses BLEmptyFilter, so the filter's visibility is whatever
		/// ReportDescriptor gives.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Levels (Server Explorer)");
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new CompPointsLevelsAction()
		};
		public override Type DefaultActionType => typeof(CompPointsLevelsAction);
	}
}
