/*
 * Wraps a player notification transport for the editor. The name, text and sending date are copied
 * into editable properties. ConverToTransport builds a new transport from them plus the id, type
 * and status still held in the loaded transport. MakeCopy clears the ids, the status and the date,
 * so a conversion after it carries none of them.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// A player notification opened for editing: its name, text and sending date. A copy made to
    /// send it again has no id and no status, so that saving it makes a new notification.
    /// </summary>
    internal class BLPlayerNotification : BLBaseLogicTransportable<TPlayerNotification>
    {
        /// <summary>
        /// Kept so that conversion still has the type, id and status that the editor does not show.
        /// </summary>
        private readonly TPlayerNotification notification;

        protected BLPlayerNotification(TPlayerNotification notification, IServer server)
            : base(notification, server)
        {
            this.notification = notification;
            Name = notification.name;
            Text = notification.text;
            SendDate = notification.sendDate;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; set; }

        [CommonCategory]
        [DisplayText("Text")]
        [MemoString]
        public string Text { get; set; }

        [CommonCategory]
        [DisplayText("Send date")]
        public DateTime? SendDate { get; set; }

        public void MakeCopy()
        {
            // The held transport's guid must be cleared too, because ConverToTransport copies the
            // id from it.
            Guid = null;
            notification.guid = null;
            notification.status = null;
            // The date is cleared on the property, which is what conversion reads; the held
            // transport's date is left as it was.
            SendDate = null;
        }

        public override string ToString()
        {
            return Name;
        }

        protected override TPlayerNotification ConverToTransport()
        {
            return new TPlayerNotification
            {
                guid = notification.guid,
                notificationType = notification.notificationType,
                status = notification.status,
                name = Name,
                text = Text,
                sendDate = SendDate
            };
        }
    }
}
