/*
 * Action on one selected strategy that, under its own permission, starts the balance adjustment
 * flow for that strategy.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
	/// <summary>
	/// Opens the balance adjustment window for the strategy of the Simulator Strategy Explorer.
	/// </summary>
	internal class AdjustSimulatorStrategyBalanceForStrategyAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Balance adjustment";
		}

		protected override string Permission => "Adjust simulator strategy balance (Strategy Explorer)";

		protected override void Execute(BLBase selectedObject)
		{
			// The cast requires the selected object to be a BLUniSimulatorStrategy; any other type
			// throws InvalidCastException.
			new SimulatorStrategyAdjustmentActionLogic((BLUniSimulatorStrategy)selectedObject).Call();
		}
	}
}
