/*
 * Declares the players limits report: PlayersRestrictionsReport rows loaded through
 * GET_PLAYERS_RESTRICTIONS and narrowed by PlayersRestrictionsFilter, with the single
 * EditGameRestrictionsAction.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players with limits set, by the limit's type, with the limits editor.
	/// </summary>
	public class PlayersLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Players limits";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_RESTRICTIONS;
		/// <summary>
		/// The row and filter types come from the PlayersLimit namespace while the action comes
		/// from GameRestrictions, so both imports are needed.
		/// </summary>
		public override Type TargetObjectType => typeof(PlayersRestrictionsReport);
		public override Type FilterReportType => typeof(PlayersRestrictionsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Players limits (Server Explorer)");
		/// <summary>
		/// One action, but unlike the other single-action player reports here there is no
		/// DefaultActionType override, so the default comes from ReportDescriptor.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditGameRestrictionsAction()
		};
	}
}
