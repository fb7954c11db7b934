/*
 * Status action for the selected strategy that passes false to its base, under the permission to
 * disable simulator strategies.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy
{
	internal class DisableSimulatorStrategyForStrategyAction : SimulatorStrategyStatusForStrategyAction
	{
		public DisableSimulatorStrategyForStrategyAction()
			: base(false)
		{
		}

		public override string GetCaption()
		{
			return "Disable";
		}

		protected override string Permission => "Disable simulator strategy (Strategy Explorer)";
	}
}
