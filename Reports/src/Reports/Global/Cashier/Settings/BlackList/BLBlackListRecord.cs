/*
 * Turns one black list record from the server into a read-only report row, converting the date and
 * resolving the kind through the server's black list dictionary, and exposes the three values as
 * grid columns whose order GetOrderProperties gives.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
	/// <summary>
	/// One entry of the black list: since when, of which kind (address, country, e-mail, full
	/// name, phone...) and the value that is barred.
	/// </summary>
	internal class BLBlackListRecord : BLReportBase
	{
		public BLBlackListRecord(TBlackListRecord transport, IServer server)
			: base(transport, server)
		{
			// The record may carry no date, so the row keeps null rather than a default date.
			Date = TLConverterBase.GetDateTimeNullable(transport.date);
			// The kind is looked up in the server's black list types, so the row shows the
			// dictionary entry, not the raw transport code.
			Type = TLConverter.GetTypesSelector(DictionariesEnum.DYID_BLACK_LIST_TYPES, server, transport.type);
			Value = transport.value;
		}

		protected BLBlackListRecord()
		{
		}

		[CommonCategory]
		[DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime? Date { get; }

		[CommonCategory]
		[DisplayText("Type")]
		public TypesSelector Type { get; }

		[CommonCategory]
		[DisplayText("Value")]
		public string Value { get; }

		public override string GetCaption()
		{
			return "Black list";
		}

		public override string[] GetOrderProperties()
		{
			// Each string must match a property name above.
			return new[] { "Date", "Type", "Value" };
		}
	}
}
