/*
 * Describes the Player Explorer report of the sit'n'go runs a player entered. Rows load as
 * BLSitNGoPlayerHistory objects, filtered by BLSitNGoPlayerHistoryFilter, with hand history and
 * captcha actions on each row.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The sit'n'go runs the player entered, with the player's place, prize and payments,
	/// the hands played there and the captcha checks.
	/// </summary>
	public class PlayerSitNGoHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Sit'n'go history";
		/// <summary>
		/// This is the same loading method as PlayerTournamentsHistoryDescriptor uses. Here the two
		/// reports differ only in row type, filter type, title and permission.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_PLAYERS_HISTORY;
		public override Type TargetObjectType => typeof(BLSitNGoPlayerHistory);
		public override Type FilterReportType => typeof(BLSitNGoPlayerHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player sit'n'go history (Player Explorer)");

		/// <summary>
		/// An ActionSeparator splits the hand history action from the two captcha actions. The
		/// actions are the same ones the tournaments history uses, in the same order.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForTournamentPlayerHistoryAction(), new ActionSeparator(), new AskCaptchaTournamentPlayerHistoryAction(), new ViewCaptchaHistoryTournamentPlayerHistoryAction() };
	}
}
