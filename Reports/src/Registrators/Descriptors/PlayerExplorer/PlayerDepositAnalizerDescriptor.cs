/*
 * Describes the deposits check report of the Player Explorer. GET_DEPOSIT_ANALIZER loads
 * BLDepositAnalizerRecord rows with a BLDepositAnalizerFilter, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's deposits as the fraud check sees them: deposits flagged as fraud in red.
	/// </summary>
	public class PlayerDepositAnalizerDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Deposits check";
		public override MethodId LoadingMethodId => MethodIdCM.GET_DEPOSIT_ANALIZER;
		public override Type TargetObjectType => typeof(BLDepositAnalizerRecord);
		public override Type FilterReportType => typeof(BLDepositAnalizerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player deposits check (Player Explorer)");
		/// <summary>
		/// Like the bets and payouts report and the IP report, this one keeps a filter type but
		/// turns VisibleFilter off.
		/// </summary>
		public override bool VisibleFilter => false;
	}
}
