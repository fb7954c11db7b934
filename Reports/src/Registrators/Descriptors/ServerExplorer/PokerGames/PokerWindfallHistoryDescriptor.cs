/*
 * Sets up the windfall history report, tagged with the WINDFALL feature key rather than
 * POKER_TOURNAMENTS, with no actions, no default action and no child reports.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The windfalls run on the server.
	/// </summary>
	[Feature(FeatureKeys.WINDFALL)]
	public class PokerWindfallHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Windfall history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_WINDFALL_HISTORY;
		public override Type TargetObjectType => typeof(BLPokerWindfallHistory);
		public override Type FilterReportType => typeof(BLPokerWindfallHistoryFilter);
		/// <summary>
		/// Unlike the other poker history reports here, this permission name has no Poker prefix.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Windfall history (Server Explorer)");
	}
}
