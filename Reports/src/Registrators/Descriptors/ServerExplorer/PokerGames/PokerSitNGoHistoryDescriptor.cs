/*
 * Sets up the sit'n'go history report, tagged with POKER_TOURNAMENTS. It offers actions to find a
 * hand and to cancel a sit'n'go, but has no default action and no child reports.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker sit'n'gos run on the server: a hand of one found by its number, sit'n'gos cancelled.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerSitNGoHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Sit'n'go history";
		/// <summary>
		/// This is GET_POKER_TOURNAMENTS_HISTORY, the same id as the tournaments history.
		/// BLSitNGoHistory and BLSitNGoHistoryFilter set this report apart.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
		public override Type TargetObjectType => typeof(BLSitNGoHistory);
		public override Type FilterReportType => typeof(BLSitNGoHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker sit'n'go history (Server Explorer)");

		/// <summary>
		/// The find and cancel actions are the same classes the tournaments history uses, given
		/// sit'n'go permission and caption strings here. The separator keeps cancel apart from
		/// find.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new FindTournamentHandAction("Find tournament hand (Server Explorer)"),
				new ActionSeparator(),
				new CancelTournamentAction("Cancel sit'n'go (Server Explorer)", "Cancel sit'n'go"),
			};
	}
}
