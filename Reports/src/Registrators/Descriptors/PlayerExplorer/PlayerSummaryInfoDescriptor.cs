/*
 * Describes the Player Explorer's summary info report, which loads BLPlayerSummaryInfoForPlayer
 * rows through GET_PLAYERS_SUMMARY with its filter hidden. Unlike the other Player Explorer
 * descriptors here, it does not implement ITreeConfigReportItem. It carries the widest action set:
 * locking and chat, cash and bonus adjustments, balance resets, cashout, disconnection protection,
 * contact verification and stored documents.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's summary, the root report of the Player Explorer.
	/// </summary>
	public class PlayerSummaryInfoDescriptor : ReportDescriptor
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_SUMMARY;
		/// <summary>
		/// The row type is the player-scoped summary type, paired with BLPlayerSummaryInfoFilter.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPlayerSummaryInfoForPlayer);
		public override Type FilterReportType => typeof(BLPlayerSummaryInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player summary info (Player Explorer)");
		/// <summary>
		/// Hides the filter, so the user does not edit BLPlayerSummaryInfoFilter for this report.
		/// </summary>
		public override bool VisibleFilter => false;

		/// <summary>
		/// The actions are grouped on lines by kind: player status, money, disconnection
		/// protection, contact verification and documents. The two verification actions take their
		/// permission names as constructor arguments, tagged for the Player Explorer.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new LockPlayerForPlayerAction(), new RestrictPlayerForPlayerAction(), new UnlockPlayerForPlayerAction(), new AllowPlayerChatAction(),
				new AdjustmentCashAction(), new BonusMultiAdjustmentAction(), new AdjustTournamentMoneyAction(), new ResetTokensAction(), new ResetPlayMoneyWalletsAction(), new CompulsoryCashoutAction(),
				new ResetPlayerDisconnectionProtectionSettingAction(),
				new ConfirmPlayerEmailAction("Mark email as verified (Player Explorer)"), new ConfirmPhoneNumberAction("Mark phone as verified (Player Explorer)"),
				new AddPlayerStoredDocumentAction()
			};
	}
}
