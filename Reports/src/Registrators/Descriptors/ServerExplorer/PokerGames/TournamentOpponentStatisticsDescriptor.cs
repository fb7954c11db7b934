/*
 * Sets up the server-wide tournament opponents report, tagged with the OPPONENT_STATISTICS feature
 * key, with no row actions and one child report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// Pairs of players who met in poker tournaments, each side's results and the suspicions about
	/// the pair, server-wide.
	/// </summary>
	[Feature(FeatureKeys.OPPONENT_STATISTICS)]
	public class TournamentOpponentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament opponents";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_OPPONENT_STATISTICS;
		/// <summary>
		/// The row and filter types both carry the Server prefix:
		/// ServerTournamentOpponentStatisticsReport and ServerTournamentOpponentStatisticsFilter.
		/// </summary>
		public override Type TargetObjectType => typeof(ServerTournamentOpponentStatisticsReport);
		public override Type FilterReportType => typeof(ServerTournamentOpponentStatisticsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament opponents (Server Explorer)");

		/// <summary>
		/// OpponentTournamentsDescriptor is the only child, and a new instance is built each time
		/// the property is read.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new OpponentTournamentsDescriptor() };
	}
}
