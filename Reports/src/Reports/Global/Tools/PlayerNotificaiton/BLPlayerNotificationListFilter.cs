/*
 * Holds the player notifications filter the user edits: a name text and two multi-choice
 * selectors, each tied by its field attribute to the dictionary of notification types or of
 * statuses. GetTransport turns these into the server's filter shape. The serialization constructor
 * rebuilds a saved filter through the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// Filter of the player notifications list: name, types and statuses.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    public class BLPlayerNotificationListFilter : BLReportBaseFilter
    {
        private string name;
        /// <summary>
        /// The attribute is on the field, and its dictionary name matches the one the list rows use
        /// to show a notification's type.
        /// </summary>
        [DictionarySelector("DYID_PLAYER_NOTIFICATION_TYPE", true)]
        private ListSelector notificationTypes;
        [DictionarySelector("DYID_PLAYER_NOTIFICATION_STATUS", true)]
        private ListSelector statuses;

        public BLPlayerNotificationListFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Used by binary serialization; the base constructor does all of the restoring.
        /// </summary>
        protected BLPlayerNotificationListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Name")]
        public string Name
        {
            get => name;
            set => name = value;
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector NotificationTypes
        {
            get => notificationTypes;
            set => notificationTypes = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        public override object GetTransport()
        {
            // The name travels as a mask after PrepareString, and each selector travels as an
            // array of ids; InitFilter then adds what the base filter owns before the filter is
            // returned.
            var filter = new TPlayerNotificationListFilter
            {
                nameMask = TLConverter.PrepareString(name),
                notificationTypes = TLConverter.PrepareGUIDArray(notificationTypes),
                statuses = TLConverter.PrepareGUIDArray(statuses)
            };
            InitFilter(filter);
            return filter;
        }
    }
}
