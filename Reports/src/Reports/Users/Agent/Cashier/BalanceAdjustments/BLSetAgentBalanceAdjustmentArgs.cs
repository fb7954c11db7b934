/*
 * Immutable set of arguments for setting an agent balance adjustment: an amount, a comment and the
 * target agent ids. CreateTransport converts each value through TLConverter into a
 * TSetAgentBalanceAdjustmentArgs. AgentCashAdjustmentService builds one of these for each save.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	class BLSetAgentBalanceAdjustmentArgs : ITransportable<TSetAgentBalanceAdjustmentArgs>
	{
		private readonly Money adjustment;
		private readonly string comment;
		private readonly IReadOnlyList<BLBaseGUID> ids;

		public BLSetAgentBalanceAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> ids)
		{
			this.adjustment = adjustment;
			this.comment = comment;
			// The list reference is kept as given, so any change made to it before CreateTransport
			// appears in the transport.
			this.ids = ids;
		}

		public TSetAgentBalanceAdjustmentArgs CreateTransport()
		{
			return new TSetAgentBalanceAdjustmentArgs
				   {
					   adjustment = TLConverter.PrepareMoney(adjustment),
					   comment = TLConverter.PrepareString(comment),
					   ids = TLConverter.PrepareGuidArray(ids)
				   };
		}
	}
}
