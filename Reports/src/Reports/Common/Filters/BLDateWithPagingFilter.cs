using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// The reporting period filter of reports whose rows come in pages.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLDateWithPagingFilter : BLRepPeriodFilter
	{
		public BLDateWithPagingFilter()
		{
		}

		public BLDateWithPagingFilter(IServer server) : base(server)
		{
		}

		protected BLDateWithPagingFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
