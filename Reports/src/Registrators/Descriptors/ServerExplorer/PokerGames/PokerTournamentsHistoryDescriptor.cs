/*
 * Sets up the poker tournaments history, tagged with POKER_TOURNAMENTS, with find, pause, unpause
 * and cancel actions and the tournament hands report nested below. It has no DefaultActionType
 * override, so the base value applies.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker tournaments run on the server: a hand of one found by its number, several paused or
	/// unpaused at once, tournaments cancelled; the hands of one below.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerTournamentsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournaments history";
		/// <summary>
		/// This is the same loading id as the sit'n'go history. The row type BLTournamentHistory
		/// and the filter BLTournamentHistoryFilter tell the two reports apart.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
		public override Type TargetObjectType => typeof(BLTournamentHistory);
		public override Type FilterReportType => typeof(BLTournamentHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournaments history (Server Explorer)");

		/// <summary>
		/// Each action gets its own permission string, and cancel also gets a caption. The sit'n'go
		/// history passes different strings to the same find and cancel classes. Pause and unpause
		/// sit between the separator and cancel.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new FindTournamentHandAction("Find tournament hand (Server Explorer)"),
				new ActionSeparator(),
				new PauseSelectedTournamentsAction("Pause tournament (Server Explorer)"),
				new UnpauseSelectedTournamentsAction("Unpause tournament (Server Explorer)"),
				new CancelTournamentAction("Cancel tournament (Server Explorer)", "Cancel tournament"),
			};

		/// <summary>
		/// The child reads only the Guid of the first selected row and uses it as the tournament
		/// id.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerTournamentHandsDescriptor() };
	}
}
