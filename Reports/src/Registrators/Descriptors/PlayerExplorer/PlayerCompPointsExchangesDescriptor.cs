/*
 * Describes the comp points exchange report of the Player Explorer. GET_COMP_POINTS_EXCHANGES
 * loads BLPlayerCompPointsExchange rows, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's exchanges of comp points.
	/// </summary>
	public class PlayerCompPointsExchangesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Comp points exchange";
		public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_EXCHANGES;
		/// <summary>
		/// The record type is made for the player, while the filter type on the next line is shared
		/// from the comp points exchange settings namespace.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPlayerCompPointsExchange);
		public override Type FilterReportType => typeof(BLCompPointsExchangeFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player comp points exchange (Player Explorer)");
	}
}
