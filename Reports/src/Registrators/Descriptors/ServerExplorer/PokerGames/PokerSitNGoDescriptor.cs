/*
 * Sets up the sit'n'go settings list, tagged with POKER_TOURNAMENTS, with no row actions, no
 * default action and no child reports.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker sit'n'go settings.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerSitNGoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Sit'n'go";
		/// <summary>
		/// This is the same method id that PokerTournamentsDescriptor uses. The two differ only in
		/// the row type (BLSitNGo here) and the filter type (BLSitNGoFilter here).
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
		public override Type TargetObjectType => typeof(BLSitNGo);
		public override Type FilterReportType => typeof(BLSitNGoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker sit'n'go (Server Explorer)");
	}
}
