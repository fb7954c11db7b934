/*
 * Defines the Player Explorer: its identity, a root report and the tree of reports below it.
 * RootReport returns a PlayerSummaryInfoDescriptor, which is not one of the ReportTree entries.
 * Every property is expression-bodied, so each read constructs new descriptor objects and nothing
 * is shared between reads.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The explorer of one player, opened by the links of player columns (PlayerExplorerLink);
	/// its root report is the player's summary and its reports are limited to the player.
	/// </summary>
	public class PlayerExplorerDescriptor : ExplorerDescriptor
	{
		/// <summary>
		/// Id is a fixed string without spaces, kept apart from the display Name on the next line.
		/// ShortName is the two-letter abbreviation of that name.
		/// </summary>
		public override string Id => "PlayerExplorer";
		public override string Name => "Player Explorer";
		public override string ShortName => "PE";

		public override ReportDescriptor RootReport => new PlayerSummaryInfoDescriptor();

		/// <summary>
		/// This is a fixed array of 46 descriptors, kept in the order written, and every read
		/// creates all 46 objects. To add a report, add its descriptor here. Entries whose classes
		/// carry a Feature attribute, such as the boost pool, contests, Iovation and game
		/// statistics reports, are listed here without any condition.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PlayerPersonalInfoDescriptor(), new PlayerEmailSettingsDescriptor(), new PlayerReferringSettingsDescriptor(), new PlayerBetsPayoutsDescriptor(), new PlayerIPsDescriptor(), new PlayerLoginHistoryDescriptor(), new PlayerDevicesDescriptor(), new PlayerIovationDevicesDescriptor(), new PlayerDepositAnalizerDescriptor(), new PlayerAffiliateLinksDescriptor(), new PlayerLinksDescriptor(), new PlayerBlackListDescriptor(), new PlayerAuditLogDescriptor(), new PlayerCashAdjustmentsDescriptor(), new PlayerTournamentMoneyAdjustmentsDescriptor(), new PlayerCreditBacksDescriptor(), new PlayerWalletsDescriptor(), new PlayerCashoutsDescriptor(), new PlayerDepositsDescriptor(), new PlayerPaymentMeansDescriptor(), new PlayerChargebacksDescriptor(), new PlayerBonusAdjustmentsDescriptor(), new PlayerTransfersFromAgentsDescriptor(), new PlayerCompPointsExchangesDescriptor(), new PlayerDepositLimitsDescriptor(), new PlayerDetailedTransactionHistoryDescriptor(), new PlayerLevelChangesDescriptor(), new PlayerDepositBonusSettingsDescriptor(), new PlayerBonusHistoryDescriptor(), new PlayerPromotionUsagesDescriptor(), new PlayerBonusRewardsDescriptor(), new PlayerAwardsDescriptor(), new PlayerTournamentsHistoryDescriptor(), new PlayerSitNGoHistoryDescriptor(), new PlayerWindfallHistoryDescriptor(), new PlayerTournamentStatisticsDescriptor(), new PlayerTournamentOpponentsDescriptor(), new PlayerPokerGameSessionsDescriptor(), new PlayerBoostPoolSessionsDescriptor(), new PlayerRummySessionsDescriptor(), new PlayerGameStatisticsHandsDescriptor(), new PlayerTableStatisticsByPositionDescriptor(), new PlayerContestsDescriptor(), new PlayerRemoteGameSessionsDescriptor(), new PlayerRemoteActivityHistoryDescriptor(), new PlayerJokerslotSubgamesDescriptor() };
	}
}
