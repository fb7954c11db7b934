using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PaymentMeans
{
	/// <summary>
	/// Filter of the payment means of agents: the agents they belong to (the explorer's agent).
	/// </summary>
	[Serializable]
	internal class BLAgentsPaymentMeansListFilter : BLGUIDListFilter
	{
		protected BLAgentsPaymentMeansListFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentsPaymentMeansListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			return InitFilter(new TAgentsPaymentMeansListFilter { agentGuids = TLConverter.PrepareGUIDArray(Ids) });
		}
	}
}
