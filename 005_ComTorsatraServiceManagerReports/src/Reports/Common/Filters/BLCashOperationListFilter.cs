using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of a list of cash operations (cashouts, credit backs, charge backs).
	/// </summary>
	[Serializable]
	[Paging()]
	internal abstract class BLCashOperationListFilter : BLOperationListFilter
	{
		// For serialization
		protected BLCashOperationListFilter()
		{
		}

		protected BLCashOperationListFilter(IServer server)
			: base(server)
		{
		}

		protected BLCashOperationListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
