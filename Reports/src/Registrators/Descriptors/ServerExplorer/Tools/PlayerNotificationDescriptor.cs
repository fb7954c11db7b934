/*
 * Describes the player notifications report, with BLPlayerNotificationListItem rows loaded by
 * GET_PLAYER_NOTIFICATIONS_LIST and filtered by BLPlayerNotificationListFilter. It nests the SMS
 * providers report as its only child. It offers open, resend, cancel and sending-history actions,
 * with open as the default.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class PlayerNotificationDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Player notifications";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_NOTIFICATIONS_LIST;
		public override Type TargetObjectType => typeof(BLPlayerNotificationListItem);
		public override Type FilterReportType => typeof(BLPlayerNotificationListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player Notifications (Server Explorer)");
		/// <summary>
		/// A new SmsProviderDescriptor, the single child entry, is made on each read.
		/// </summary>
		public override ICollection<ITreeConfigReportItem?> ReportTree => new ITreeConfigReportItem[] {new SmsProviderDescriptor()};

		/// <summary>
		/// No separators here; the trailing comma is allowed by C# and adds no entry, so the array
		/// holds four actions.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new OpenNotificationAction(), new ResendNotificationAction(), new CancelNotificationAction(),
			new ViewSendingHistoryAction(),
		};
		public override Type DefaultActionType => typeof(OpenNotificationAction);
	}
}
