/*
 * Adapts a generic audit log entry for the player audit report. The constructor picks how the
 * initiator is shown. When the initiator link value equals the object link value, or the initiator
 * is an admin, it builds a new LinkValue with the same value and a false flag. Otherwise it reuses
 * the original link. The audit object's name becomes the Player column.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog
{
    [ClassVersion("1.3")]
    internal class BLPlayerAuditLogRecord : BLAuditLogRecord
    {
        protected BLPlayerAuditLogRecord(TAuditLogRecord transport, IServer server)
          : base(transport, server)
        {
            BLInitiatorTypes initiatorTypes = Constants.InitiatorTypes;
            // The null check on Initiator only guards the admin test; the first comparison reads
            // InitiatorLink.Value and ObjectLink.Value without such a check.
            if (this.InitiatorLink.Value.Equals(this.ObjectLink.Value) || this.Initiator != null && initiatorTypes.Admin.Equals(this.Initiator.Type))
                this.PlayerInitiatorLink = new LinkValue(this.InitiatorLink.Value, false);
            else
                this.PlayerInitiatorLink = this.InitiatorLink;
            this.Player = this.AuditLogObject.ObjectName;
        }

        [DisplayText("Initiator")]
        [ShowLinkButton("INITIATOR_LINK")]
        [MemoString]
        [CommonCategory]
        public LinkValue PlayerInitiatorLink { get; }

        [DisplayText("Object")]
        [CommonCategory]
        public string Player { get; }

        public override string GetCaption()
        {
            return "Audit Log";
        }

        /// <summary>
        /// The six columns in display order; Player and PlayerInitiatorLink use nameof, the rest
        /// are plain strings.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[6]
            {
        "Date",
        nameof (Player),
        nameof (PlayerInitiatorLink),
        "OperationType",
        "Details",
        "InitiatorDetails"
            };
        }

        protected BLPlayerAuditLogRecord()
        {
        }
    }
}
