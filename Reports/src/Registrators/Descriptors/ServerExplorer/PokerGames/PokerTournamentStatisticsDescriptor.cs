/*
 * Sets up the players' tournament statistics, tagged with POKER_TOURNAMENTS, as the top of a
 * three-level chain. The levels are the statistics, then the tournaments behind a row, then the
 * hands of those tournaments.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The players' statistics in poker tournaments, with the tournaments behind them below.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerTournamentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsReport);
		public override Type FilterReportType => typeof(PokerTournamentStatisticsReportFilter);
		/// <summary>
		/// All three levels of the chain share this permission name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournament statistics (Server Explorer)");

		/// <summary>
		/// The child casts the selected row to PokerTournamentStatisticsReport, which is this
		/// descriptor's TargetObjectType, to read its PlayerId. The two types must match.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerTournamentStatisticsHistoryDescriptor() };
	}
}
