/*
 * Adds nothing to the adjustment filter it extends except the order in which its fields are
 * listed; each constructor only passes through to the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
	/// <summary>
	/// Filter of the simulator strategies' adjustments: the period, wallets, initiator and amount
	/// of the adjustment filters.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLSimulatorStrategiesAdjusnmentFilter : BLBaseAdjustmentFilter
	{
		protected BLSimulatorStrategiesAdjusnmentFilter()
		{
		}

		protected BLSimulatorStrategiesAdjusnmentFilter(IServer server)
			: base(server)
		{
		}

		protected BLSimulatorStrategiesAdjusnmentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override string[] GetOrderProperties()
		{
			// The order runs from ReportPeriodWithTime to Amount. The names are plain strings, so
			// the compiler does not catch a renamed property of the base filter.
			return new[] { "ReportPeriodWithTime", "Wallets", "Initiator", "Amount" };
		}
	}
}
