/*
 * Describes the Player Explorer report of a player's wallets. Rows load through
 * GET_PLAYER_SUMMARY_BALANCES as BLPlayerWallet objects under the shared AccountingFilter, which
 * is hidden, with actions to make a wallet preferred and to set its visibility.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's wallets, the cashier summary (getPlayerSummaryBalances, the player as idList).
	/// </summary>
	public class PlayerWalletsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Wallets";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_SUMMARY_BALANCES;
		public override Type TargetObjectType => typeof(BLPlayerWallet);
		/// <summary>
		/// Uses a common filter type from Reports.Common.Filters rather than a player-specific one.
		/// </summary>
		public override Type FilterReportType => typeof(AccountingFilter);
		/// <summary>
		/// Hides AccountingFilter, so the user does not edit it for this report.
		/// </summary>
		public override bool VisibleFilter => false;
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player wallets (Player Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new MakePlayerWalletPreferredAction(), new SetPlayerWalletVisibilityAction() };
	}
}
