/*
 * Describes the detailed transaction history report of the Player Explorer.
 * GET_PLAYER_DETAILED_TRANSACTION_HISTORY loads BLPlayerDetailedTransactionHistory rows, and no
 * actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// Every movement of the player's money, filtered by operation type, wallet, period and amounts.
	/// </summary>
	public class PlayerDetailedTransactionHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Detailed transaction history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_DETAILED_TRANSACTION_HISTORY;
		public override Type TargetObjectType => typeof(BLPlayerDetailedTransactionHistory);
		/// <summary>
		/// The filter type is made for this report alone and matches the record type by name;
		/// replace the two together.
		/// </summary>
		public override Type FilterReportType => typeof(BLPlayerDetailedTransactionHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player detailed transaction history (Player Explorer)");
	}
}
