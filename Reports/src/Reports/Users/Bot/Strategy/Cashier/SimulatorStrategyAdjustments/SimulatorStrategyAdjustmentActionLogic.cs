/*
 * Adjustment flow for one simulator strategy: it takes the server from the strategy and, when the
 * base asks, supplies a SimulatorStrategyAdjustmentViewModel over that same strategy.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
	/// <summary>
	/// Opens the adjustment window with the strategy's view model.
	/// </summary>
	internal class SimulatorStrategyAdjustmentActionLogic : BaseAdjustmentActionLogic
	{
		private readonly BLUniSimulatorStrategy strategy;

		/// <summary>
		/// strategy.Server is read before anything is stored, so a null strategy throws
		/// NullReferenceException here.
		/// </summary>
		public SimulatorStrategyAdjustmentActionLogic(BLUniSimulatorStrategy strategy)
			: base(strategy.Server)
		{
			this.strategy = strategy;
		}

		protected override BaseAdjustmentViewModel CreateViewModel()
		{
			return new SimulatorStrategyAdjustmentViewModel(strategy);
		}
	}
}
