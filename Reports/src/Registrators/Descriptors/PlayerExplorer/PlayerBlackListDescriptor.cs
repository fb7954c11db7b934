/*
 * Describes the black list check of the Player Explorer, which holds BLBlackListAnalizerRecord
 * rows loaded by GET_BLACK_LIST_ANALIZER. The record type comes from the player suspicious
 * namespace, and the filter comes from the cashier settings black list namespace.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.BlackList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The black list entries that the player's details match.
	/// </summary>
	public class PlayerBlackListDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Black list";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BLACK_LIST_ANALIZER;
		public override Type TargetObjectType => typeof(BLBlackListAnalizerRecord);
		/// <summary>
		/// The filter type is shared with the cashier black list settings rather than made for the
		/// player, so any change to BLBlackListFilter reaches both places.
		/// </summary>
		public override Type FilterReportType => typeof(BLBlackListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player black list (Player Explorer)");
	}
}
