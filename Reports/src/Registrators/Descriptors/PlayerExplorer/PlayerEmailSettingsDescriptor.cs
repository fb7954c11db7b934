/*
 * Describes the email settings report of the Player Explorer. GET_PLAYER_EMAIL_SETTINGS loads
 * BLPlayerEmailSetting rows under a BLPlayerEmailSettingsFilter, and two actions switch a setting
 * on or off.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's email settings, filtered by setting type.
	/// </summary>
	public class PlayerEmailSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Email settings";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_EMAIL_SETTINGS;
		public override Type TargetObjectType => typeof(BLPlayerEmailSetting);
		public override Type FilterReportType => typeof(BLPlayerEmailSettingsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player email settings (Player Explorer)");

		/// <summary>
		/// Enable and disable are separate action classes, with enable listed first. Neither one is
		/// set as DefaultActionType, so the base class value applies.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new EnablePlayerEmailSettingsAction(), new DisablePlayerEmailSettingsAction() };
	}
}
