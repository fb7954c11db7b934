/*
 * Sets up the poker tournament settings list, tagged with POKER_TOURNAMENTS, with no actions and
 * no child reports. It sits in the Settings subfolder just before the sit'n'go list.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker tournament settings.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerTournamentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournaments";
		/// <summary>
		/// This id is shared with PokerSitNGoDescriptor. BLTournament and BLTournamentsFilter are
		/// what set this list apart from the sit'n'go one.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
		public override Type TargetObjectType => typeof(BLTournament);
		public override Type FilterReportType => typeof(BLTournamentsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournaments (Server Explorer)");
	}
}
