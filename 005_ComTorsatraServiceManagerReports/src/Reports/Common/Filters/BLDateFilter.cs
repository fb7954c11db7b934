using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Filter of a report of dated rows: the reporting period of whole days.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class BLDateFilter : BLRepPeriodFilter
	{
		protected BLDateFilter()
		{
		}

		protected BLDateFilter(IServer server) : base(server)
		{
		}

		protected BLDateFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
