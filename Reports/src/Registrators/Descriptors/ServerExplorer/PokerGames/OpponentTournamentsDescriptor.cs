using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The tournaments that a pair of opponents played together, with the hands of the pair opened in the
	/// detailed hand history.
	/// </summary>
	public class OpponentTournamentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Opponent tournaments";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_TOURNAMENTS;
		public override Type TargetObjectType => typeof(OpponentTournamentReport);
		public override Type FilterReportType => typeof(OpponentTournamentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament opponents (Server Explorer)");
		public override Type ListType => typeof(OpponentTournamentList);

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewOpponentTournamentHandHistoryAction(),
			};

		public override Type DefaultActionType => typeof(ViewOpponentTournamentHandHistoryAction);

		/// <summary>
		/// The tournaments of the pair selected in the opponents list, found in that list's query.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			if (parentRows.Count == 0)
				return;
			var tournaments = (OpponentTournamentFilter)filter;
			tournaments.ParentQueryId = parentQueryId;
			tournaments.ParentId = parentRows[0].Guid;
		}
	}
}
