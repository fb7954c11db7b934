/*
 * Describes the personal info report of the Player Explorer. GET_PLAYERS_PERSONAL loads
 * BLPlayerPersonal under the summary info filter. The report is shown as a card with its filter
 * hidden, and editing is its only action and also its default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's personal information (getPlayersPersonal takes the player ids).
	/// </summary>
	public class PlayerPersonalInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Personal info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_PERSONAL;
		public override Type TargetObjectType => typeof(BLPlayerPersonal);
		/// <summary>
		/// The filter type is taken from the summary info namespace instead of a filter made for
		/// personal info, so changes to BLPlayerSummaryInfoFilter reach this report too.
		/// </summary>
		public override Type FilterReportType => typeof(BLPlayerSummaryInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player personal info (Player Explorer)");
		public override bool VisibleFilter => false;
		/// <summary>
		/// This is the only descriptor in these reports with IsShowAsCard set, and it turns
		/// VisibleFilter off as well.
		/// </summary>
		public override bool IsShowAsCard => true;

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new EditPlayerPersonalInfoAction() };

		/// <summary>
		/// This is the same type as the only ActionTree entry. Keep the two matched.
		/// </summary>
		public override Type DefaultActionType => typeof(EditPlayerPersonalInfoAction);
	}
}
