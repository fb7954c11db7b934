/*
 * Gathers audit-log search settings and turns them into a TPlayerAuditLogFilter for the server.
 * The initiator mask, details text, operation and client-type selectors and the inherited Ids all
 * feed GetTransport. InitFilter then adds the base-class fields to the finished object. DatePeriod
 * is only a new caption over the inherited ReportPeriodWithTime, so both names share one value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog
{
    /// <summary>
    /// Audit-log filter limited to player, game-machine and clan operations, over a date period
    /// with time of day.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class BLPlayerAuditLogFilter : BLRepPeriodWithTimeFilter
    {
        [SessionClientSelector(true)]
        private SessionClientSelector initiatorClientTypes;
        /// <summary>
        /// The same raw text is sent as the initiator mask and also checked for the word System.
        /// Unlike the details text, it is not passed through PrepareString.
        /// </summary>
        private string initiatorMask;
        [AuditLogOperationSelector(AuditLogOperationCategory.Player, AuditLogOperationCategory.GameMachine, AuditLogOperationCategory.Clan)]
        private AuditLogOperationSelector operations;

        protected BLPlayerAuditLogFilter()
        {
        }

        public BLPlayerAuditLogFilter(IServer server)
          : base(server)
        {
        }

        protected BLPlayerAuditLogFilter(SerializationInfo si, StreamingContext ctx)
          : base(si, ctx)
        {
        }

        /// <summary>
        /// The initiator text is compared with "System", ignoring case. So "SYSTEM" or "system"
        /// sets initiatorIsSystem to true, while "Sys" or a null mask gives false. The mask itself
        /// is still sent unchanged either way.
        /// </summary>
        public override object GetTransport()
        {
            // Both selectors are read without null checks, so they must be set before the filter
            // is sent.
            TPlayerAuditLogFilter playerAuditLogFilter = new TPlayerAuditLogFilter()
            {
                initiatorClientTypes = TLConverter.PrepareGUIDArray((ICollection<BLBaseGUID>)this.initiatorClientTypes.GetSelectedIds()),
                initiatorIsSystem = string.Equals(this.initiatorMask, "System", StringComparison.OrdinalIgnoreCase),
                initiatorMask = this.initiatorMask,
                operations = TLConverter.PrepareGUIDArray((ICollection<BLBaseGUID>)this.operations.GetSelectedIds()),
                playerGuids = TLConverter.PrepareGUIDArray(this.Ids),
                detailsMask = TLConverter.PrepareString(this.Details)
            };
            TransportLayer.TBaseFilter filter = playerAuditLogFilter;
            // This runs only after every report-specific field is filled, so the base adds its
            // shared fields to the complete transport and works through the TBaseFilter type.
            this.InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// Gives the inherited period-with-time a filter caption of its own; reads and writes go
        /// straight to the base value.
        /// </summary>
        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get
            {
                return this.ReportPeriodWithTime;
            }
            set
            {
                this.ReportPeriodWithTime = value;
            }
        }

        [InitiatorDescriptionText(new InitiatorType[] {
      InitiatorType.Admin,
      InitiatorType.Player,
      InitiatorType.Agent,
      InitiatorType.Affiliate,
      InitiatorType.RemoteSystem,
      InitiatorType.System})]
        [EditMaskString(EditMaskKeys.ProximityMask)]
        [FilterCategory]
        [DisplayText("Initiator")]
        public string InitiatorMask
        {
            get
            {
                return this.initiatorMask;
            }
            // The setter only stores the text. The System check happens in GetTransport, so the
            // text current when the filter is sent is the one that counts.
            set
            {
                this.initiatorMask = value;
            }
        }

        [DisplayText("Operation")]
        [FilterCategory]
        public AuditLogOperationSelector Operations
        {
            get
            {
                return this.operations;
            }
            set
            {
                this.operations = value;
            }
        }

        [DisplayText("Initiator client")]
        [FilterCategory]
        public SessionClientSelector InitiatorClientTypes
        {
            get
            {
                return this.initiatorClientTypes;
            }
            set
            {
                this.initiatorClientTypes = value;
            }
        }

        /// <summary>
        /// Sent as detailsMask through PrepareString, unlike InitiatorMask, which goes out raw.
        /// </summary>
        [DisplayText("Operation details")]
        [FilterCategory]
        [EditMaskString(EditMaskKeys.MemoMask)]
        public string Details { get; set; }

        /// <summary>
        /// Sets the filter-panel order. Using nameof keeps these names in step with the properties
        /// if they are renamed. Ids is not listed, so the player ids set from outside are still
        /// sent but have no place in this order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[5]
            {
        nameof (DatePeriod),
        nameof (InitiatorMask),
        nameof (Operations),
        nameof (Details),
        nameof (InitiatorClientTypes)
            };
        }
    }
}
