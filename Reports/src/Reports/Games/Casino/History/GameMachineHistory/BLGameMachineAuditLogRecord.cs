/*
 * Wraps one TAuditLogRecord as a read-only report row. The date, the initiator's name and the
 * description are copied once in the constructor.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory
{
    /// <summary>
    /// One change of a game machine: when, who made it and what it was.
    /// </summary>
    internal class BLGameMachineAuditLogRecord : BLReportBase
    {
        public BLGameMachineAuditLogRecord(TAuditLogRecord transport, IServer server)
            : base(transport, server)
        {
            Date = transport.date;
            // A record without an initiator gives a null Initiator instead of throwing.
            Initiator = transport.initiator?.name;
            Description = transport.description;
        }

        [CommonCategory]
        [DisplayText("Date")]
        public DateTime? Date { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Description")]
        public string Description { get; }

        public override string GetCaption()
        {
            return "Game Machine History";
        }

        public override string[] GetOrderProperties()
        {
            // Each string is exactly one property name of this class, in the order listed, so
            // renaming a property means changing its string here too.
            return new[] { "Date", "Initiator", "Description" };
        }
    }
}
