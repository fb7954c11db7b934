/*
 * Turns one player notification transport into a read-only list row. The name and sending date are
 * copied, and the type and status become selectors looked up in their dictionaries on the given
 * server, the same dictionaries the list filter selects from. The row's caption is its name, and
 * GetOrderProperties names the sortable columns.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// A row of the player notifications list.
    /// </summary>
    [ClassVersion("1.0")]
    public class BLPlayerNotificationListItem : BLReportBase
    {
        public BLPlayerNotificationListItem(TPlayerNotification notification, IServer server)
            : base(notification, server)
        {
            Name = notification.name;
            NotificationType = TLConverter.GetTypesSelector("DYID_PLAYER_NOTIFICATION_TYPE", server, notification.notificationType);
            Status = TLConverter.GetTypesSelector("DYID_PLAYER_NOTIFICATION_STATUS", server, notification.status);
            // The date stays nullable and is passed through unchanged, null included.
            SendDate = notification.sendDate;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector NotificationType { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Send date")]
        public DateTime? SendDate { get; }

        public override string GetCaption()
        {
            return Name;
        }

        public override string[] GetOrderProperties()
        {
            // The names are built with nameof, so this list stays in step when a property is
            // renamed.
            return new[] { nameof(Name), nameof(NotificationType), nameof(Status), nameof(SendDate) };
        }
    }
}
