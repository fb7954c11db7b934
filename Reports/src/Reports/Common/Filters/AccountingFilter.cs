using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of an accounting report: the reporting period, sent as a TAccountingFilter, as it is or
	/// completed by the subclasses with their wallet and faces.
	/// </summary>
	[Serializable]
	[NoPaging()]
	internal class AccountingFilter : BLRepPeriodWithTimeFilter
	{
		// For serialization
		protected AccountingFilter()
		{
		}

		protected AccountingFilter(IServer server)
			: base(server)
		{
		}

		protected AccountingFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			var filter = new TAccountingFilter();
			InitFilter(filter);
			return filter;
		}
	}
}
