/*
 * Declares the player registration settings report: BLPlayerRegistrationSettings rows loaded
 * through LIST_PLAYER_REGISTRATION_SETTINGS with BLEmptyFilter. Its one edit action doubles as the
 * default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The registration and login settings of players, edited from here.
	/// </summary>
	public class PlayerRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Registration settings";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_REGISTRATION_SETTINGS;
		public override Type TargetObjectType => typeof(BLPlayerRegistrationSettings);
		/// <summary>
		/// As in the other BLEmptyFilter settings reports under Players, VisibleFilter keeps the
		/// value ReportDescriptor gives.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player registration settings (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditPlayerRegistrationSettingsAction()
		};
		/// <summary>
		/// Matches the single ActionTree entry, so replacing the edit action means replacing both.
		/// </summary>
		public override Type DefaultActionType => typeof(EditPlayerRegistrationSettingsAction);
	}
}
