/*
 * Status action for the selected strategy that passes true to its base, under the permission to
 * enable simulator strategies.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy
{
	internal class EnableSimulatorStrategyForStrategyAction : SimulatorStrategyStatusForStrategyAction
	{
		public EnableSimulatorStrategyForStrategyAction()
			: base(true)
		{
		}

		public override string GetCaption()
		{
			return "Enable";
		}

		protected override string Permission => "Enable simulator strategy (Strategy Explorer)";
	}
}
