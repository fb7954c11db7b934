/*
 * Declares the contest ranks report: ContestParticipant rows loaded through GET_CONTEST_RANKS and
 * narrowed by ContestParticipantReportFilter, with add-participant and set-points actions.
 * SetParentRows fills the filter's contest id from a parent row.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The ranks of a contest's participants; participants are added and their points edited here.
	/// </summary>
	public class ContestRanksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Contest ranks";
		public override MethodId LoadingMethodId => MethodIdCM.GET_CONTEST_RANKS;
		public override Type TargetObjectType => typeof(ContestParticipant);
		public override Type FilterReportType => typeof(ContestParticipantReportFilter);
		/// <summary>
		/// The same permission name as ContestsDescriptor, its parent list, so both reports share
		/// one permission entry name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Contests (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new AddContestParticipantAction(), new SetContestParticipantPointsAction() };

		/// <summary>
		/// The ranks of the contest selected in the contests list.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Only the first parent row counts. With rows A and B selected, ContestId becomes A's
			// Guid and B is ignored; with no rows, the filter keeps its earlier ContestId. The
			// cast throws InvalidCastException if another filter type is passed.
			if (parentRows.Count > 0)
				((ContestParticipantReportFilter)filter).ContestId = parentRows[0].Guid;
		}
	}
}
