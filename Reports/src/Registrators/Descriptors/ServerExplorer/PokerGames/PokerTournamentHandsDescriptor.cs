/*
 * Sets up the hands of one tournament, nested under the tournaments history, and limits them to
 * the tournament of the selected row. It shares the tournaments history permission name and
 * defines no actions of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands of a poker tournament.
	/// </summary>
	public class PokerTournamentHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(BLBasePokerTournamentHand);
		public override Type FilterReportType => typeof(BLPokerTournamentHandFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournaments history (Server Explorer)");

		/// <summary>
		/// The hands of the tournament selected in the tournaments history.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Only the first selected row is read, and only its Guid, so any BLBase row works
			// without a cast. With no rows, TournamentId keeps its previous value. The filter cast
			// throws if another filter type arrives.
			if (parentRows.Count > 0)
				((BLPokerTournamentHandFilter)filter).TournamentId = parentRows[0].Guid;
		}
	}
}
