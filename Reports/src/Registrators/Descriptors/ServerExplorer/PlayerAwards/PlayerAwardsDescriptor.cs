/*
 * Describes the player awards report, which loads BLPlayerAward rows through LIST_PLAYER_AWARDS
 * using a BLPlayerAwardFilter. It offers one action, removing an award, and narrows the filter to
 * the medals chosen in a parent report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
	/// <summary>
	/// The awards given to players, of the medals selected in the medals list.
	/// </summary>
	public class PlayerAwardsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Player awards";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_AWARDS;
		public override Type TargetObjectType => typeof(BLPlayerAward);
		public override Type FilterReportType => typeof(BLPlayerAwardFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player awards (Server Explorer)");

		/// <summary>
		/// Each read builds a new RemoveAwardAction; this class declares no default action.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new RemoveAwardAction() };

		/// <summary>
		/// The awards of the medals selected in the medals list.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// With zero parent rows the filter's medals stay as they were. Otherwise every
			// selected row's Guid is added, so two selected medals give a list of two Guids. The
			// cast relies on the filter being of FilterReportType.
			if (parentRows.Count > 0)
				((BLPlayerAwardFilter)filter).SetMedals(new BLGUIDList(parentRows.Select(row => row.Guid)));
		}
	}
}
