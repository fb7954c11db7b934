/*
 * Describes the Player Explorer report of the opponents a player met in poker tournaments, gated
 * by the OPPONENT_STATISTICS feature key. Rows load through
 * GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS into a PlayerTournamentOpponentStatisticsList. Each
 * row has a child report, PlayerOpponentTournamentsDescriptor, below it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The players whom the player met in poker tournaments, each side's results and the suspicions
	/// about the pair.
	/// </summary>
	[Feature(FeatureKeys.OPPONENT_STATISTICS)]
	public class PlayerTournamentOpponentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament opponents";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS;
		public override Type TargetObjectType => typeof(PlayerTournamentOpponentStatisticsReport);
		public override Type FilterReportType => typeof(PlayerTournamentOpponentStatisticsFilter);
		public override Type ListType => typeof(PlayerTournamentOpponentStatisticsList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament opponents (Player Explorer)");

		/// <summary>
		/// The child descriptor is created anew on each read, as a report beneath this one rather
		/// than as an action.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PlayerOpponentTournamentsDescriptor() };
	}
}
