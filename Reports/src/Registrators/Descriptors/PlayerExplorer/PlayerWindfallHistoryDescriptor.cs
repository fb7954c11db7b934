/*
 * Describes the Player Explorer report of the windfall runs a player entered. Rows load through
 * GET_POKER_WINDFALL_PLAYERS_HISTORY as BLPlayerPokerWindfallHistory objects. Its ActionTree is
 * the longest among these history reports, with hand history, captcha, unregistration and ban
 * actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The windfall runs the player entered, with the hands played there, the captcha checks, the
	/// unregistration from a run not over and the ban in the run.
	/// </summary>
	public class PlayerWindfallHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Windfall history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_WINDFALL_PLAYERS_HISTORY;
		public override Type TargetObjectType => typeof(BLPlayerPokerWindfallHistory);
		public override Type FilterReportType => typeof(BLPlayerPokerWindfallHistoryFilter);
		/// <summary>
		/// Each read builds a new PermissionsInfo from the Player Explorer name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player windfall history (Player Explorer)");

		/// <summary>
		/// ActionSeparator entries split four groups: hand history, the two captcha actions,
		/// unregistration, and ban with unban. Each read builds all twelve entries anew.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForWindfallPlayerHistoryAction(), new ActionSeparator(), new AskCaptchaWindfallPlayerHistoryAction(), new ViewCaptchaHistoryWindfallPlayerHistoryAction(), new ActionSeparator(), new UnregisterPokerWindfallPlayerForPlayerAction(), new ActionSeparator(), new BanInWindfallAction(), new UnbanInWindfallAction() };
	}
}
