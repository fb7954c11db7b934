/*
 * Declares the contests report: ContestReport rows loaded through GET_CONTESTS_LIST and narrowed
 * by ContestReportFilter. It is tagged with the CONTESTS feature key and has
 * ContestRanksDescriptor as its child report. No row actions or default action are set here.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The contests (leaderboards), with their participants' ranks below.
	/// </summary>
	[Feature(FeatureKeys.CONTESTS)]
	public class ContestsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Contests";
		public override MethodId LoadingMethodId => MethodIdCM.GET_CONTESTS_LIST;
		public override Type TargetObjectType => typeof(ContestReport);
		public override Type FilterReportType => typeof(ContestReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Contests (Server Explorer)");

		/// <summary>
		/// A new ContestRanksDescriptor is made on each read. That child's SetParentRows reads the
		/// Guid of the first parent row to choose its contest.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new ContestRanksDescriptor() };
	}
}
