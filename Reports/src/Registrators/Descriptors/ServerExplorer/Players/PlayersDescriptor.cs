/*
 * Declares the players report: BLPlayerSummaryInfo rows found through
 * GET_PLAYERS_SUMMARY_BY_FILTER and BLPlayerFilter. It carries nine actions drawn from the
 * cashier, tournament money, status and level namespaces imported above. No default action is set,
 * so the default is whatever ReportDescriptor supplies.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players found by the player search filter, with the actions on several selected players.
	/// </summary>
	public class PlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_SUMMARY_BY_FILTER;
		public override Type TargetObjectType => typeof(BLPlayerSummaryInfo);
		public override Type FilterReportType => typeof(BLPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Players (Server Explorer)");
		/// <summary>
		/// Nine actions in three groups, with no ActionSeparator between them. The first four are
		/// the Multi money actions: tournament money and cash adjustments, then the token and play
		/// money resets. Next come lock, restrict, unlock and AllowMultiPlayerChatAction, and last
		/// the comp points level assignment. Moving an action's type to another namespace means
		/// updating the using list above.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new TournamentMoneyMultiAdjustmentAction(), new CashMultiAdjustmentAction(), new ResetTokensMultiAction(), new ResetPlayMoneyWalletsMultiAction(),
			new LockPlayerAction(), new RestrictPlayerAction(), new UnlockPlayerAction(), new AllowMultiPlayerChatAction(),
			new AssignCompPointsLevelAction()
		};
	}
}
