using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of a list of money operations: the period and the wallets.
	/// </summary>
	[Serializable]
	[Paging()]
	internal abstract class BLOperationListFilter : BLWalletsRepPeriodFilter
	{
		// For serialization
		protected BLOperationListFilter()
		{
		}

		protected BLOperationListFilter(IServer server)
			: base(server)
		{
		}

		protected BLOperationListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			var filter = new TOperationListFilter();
			InitFilter(filter);
			return filter;
		}
	}
}
