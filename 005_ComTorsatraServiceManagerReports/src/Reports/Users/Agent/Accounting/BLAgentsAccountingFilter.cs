using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting
{
	/// <summary>
	/// Filter of the agents' accounting reports: the reporting period and the agents (the
	/// explorer's agent), sent as a TAccountingFilter.
	/// </summary>
	[Serializable]
	internal class BLAgentsAccountingFilter : AccountingFilter
	{
		protected BLAgentsAccountingFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentsAccountingFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
