using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo
{
	/// <summary>
	/// Filter of the agents list: its transport names no field of its own, so it sends only what
	/// every filter sends.
	/// </summary>
	[Serializable]
	internal class BLAgentsFilter : BLReportBaseFilter
	{
		protected BLAgentsFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentsFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			return InitFilter(new TAgentsFilter());
		}
	}
}
