/*
 * Describes the P2P referring settings report, which the Feature attribute ties to the
 * P2P_REFERRING feature key: rows of BLPlayerReferringSettings loaded by
 * GET_PLAYERS_REFERRING_SETTINGS under a list-of-GUIDs filter, with one action that edits them.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's P2P referring settings, edited by the referring settings action; saving the
	/// server's settings may change them too, so the report reloads whole.
	/// </summary>
	[Feature(FeatureKeys.P2P_REFERRING)]
	public class PlayerReferringSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "P2P referring settings";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_REFERRING_SETTINGS;
		public override Type TargetObjectType => typeof(BLPlayerReferringSettings);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("P2P referring settings (Player Explorer)");
		/// <summary>
		/// With the filter hidden, the user has no filter fields to set here.
		/// </summary>
		public override bool VisibleFilter => false;
		/// <summary>
		/// Of the descriptors in these files, only this one sets it.
		/// </summary>
		public override bool FullReloadByChangedObjects => true;

		/// <summary>
		/// A single edit action, built anew on each read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new PlayerReferringSettingsAction() };
	}
}
