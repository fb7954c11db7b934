using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// The reporting period filter that report filters with fields of their own derive from.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class BLDateFilter : BLRepPeriodFilter
	{
		public BLDateFilter()
		{
		}

		public BLDateFilter(IServer server) : base(server)
		{
		}

		protected BLDateFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
