/*
 * Wraps one audit log transport record as a report row. The constructor converts every transport
 * field once into get-only properties: the date, the initiator and its link, the audited object
 * and its link, the operation name, and the two raw detail texts.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	/// <summary>
	/// One operation of the audit log: when, by whom (a link to the initiator's explorer; the
	/// system when the record names no one), on what, which operation and its details.
	/// </summary>
	internal abstract class BLAuditLogRecord : BLReportBase
	{
		/// <summary>
		/// The operation type arrives as a GUID. Its display name comes from
		/// SessionData.AuditLogOperationTypes and stays null when no type there has an equal GUID.
		/// </summary>
		protected BLAuditLogRecord(TAuditLogRecord transport, IServer server)
			: base(transport, server)
		{
			Date = TLConverterBase.GetDateTimeNullable(transport.date);
			Initiator = transport.initiator == null ? null : new BLInitiator(transport.initiator);
			// With no initiator, the link is a plain LinkValue reading System instead of an
			// explorer link.
			InitiatorLink = Initiator == null ? new LinkValue("System", false) : new InitiatorExplorerLink(Initiator, server);
			AuditLogObject = new BLAuditLogObject(transport.auditLogObject);
			ObjectLink = new LinkValue(AuditLogObject.ObjectName, false);
			BLBaseGUID operation = TLConverterBase.GetBaseGUID(transport.operationType);
			OperationType = SessionData.AuditLogOperationTypes.FirstOrDefault(type => Equals(TLConverterBase.GetBaseGUID(type.guid), operation))?.name;
			Details = transport.description;
			InitiatorDetails = transport.initiatorDetails;
		}

		/// <summary>
		/// Leaves every property at its default, which is null for all of them.
		/// </summary>
		protected BLAuditLogRecord()
		{
		}

		[CommonCategory]
		[DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime? Date { get; }

		public BLInitiator Initiator { get; }

		public LinkValue InitiatorLink { get; }

		public BLAuditLogObject AuditLogObject { get; }

		public LinkValue ObjectLink { get; }

		[CommonCategory]
		[DisplayText("Operation")]
		public string OperationType { get; }

		[CommonCategory]
		[DisplayText("Details")]
		[MemoString]
		public string Details { get; }

		[CommonCategory]
		[DisplayText("Initiator details")]
		public string InitiatorDetails { get; }
	}
}
