/*
 * A serializable, paged filter for an agent's deposit list. It adds only the transport: it creates
 * a TOperationListFilter and lets the base InitFilter fill it. Its three protected constructors
 * match the base's, including the one used for deserialization.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
	using System;
	using System.Runtime.Serialization;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
	using Com.Torsatra.ServiceManager.TransportLayer;

	/// <summary>
	/// The deposits of the explorer's agent in the period and wallets chosen.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLAgentDepositFilter : BLCashOperationListFilter
	{
		protected BLAgentDepositFilter()
		{
		}

		protected BLAgentDepositFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentDepositFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			var filter = new TOperationListFilter();
			this.InitFilter(filter);
			return filter;
		}
	}
}
