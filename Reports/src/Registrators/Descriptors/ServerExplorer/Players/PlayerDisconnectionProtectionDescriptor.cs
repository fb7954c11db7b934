/*
 * Declares the disconnection protection settings report: BLPlayerDisconnectionProtectionSetup rows
 * loaded through GET_PLAYER_DISCONNECTION_PROTECTION_SETUP with BLEmptyFilter. It has a single
 * edit action that is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The disconnection protection given to players in each kind of game, edited from here.
	/// </summary>
	public class PlayerDisconnectionProtectionDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Disconnection protection";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_DISCONNECTION_PROTECTION_SETUP;
		public override Type TargetObjectType => typeof(BLPlayerDisconnectionProtectionSetup);
		/// <summary>
		/// BLEmptyFilter is set but VisibleFilter is not overridden, so whether the filter is
		/// visible follows ReportDescriptor.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Disconnection protection settings (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditPlayerDisconnectionProtectionSettingAction()
		};
		/// <summary>
		/// The same type as the only ActionTree entry; both must change together if the edit action
		/// is replaced.
		/// </summary>
		public override Type DefaultActionType => typeof(EditPlayerDisconnectionProtectionSettingAction);
	}
}
