/*
 * Report row for one balance adjustment of a simulator strategy. The base holds the common
 * adjustment fields, and this class adds the strategy, wrapped in a StrategyExplorerLink that is
 * shown with a link button.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
	/// <summary>
	/// An adjustment of a simulator strategy's balance, with a link to the strategy.
	/// </summary>
	internal class BLSimulatorStrategyAdjustments : BLBaseAdjustment
	{
		private readonly BLUniSimulatorStrategy strategy;

		protected BLSimulatorStrategyAdjustments()
		{
		}

		protected BLSimulatorStrategyAdjustments(TBotStrategyAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
			// A transport without a strategy leaves the field null, and Strategy then returns null
			// instead of a link.
			strategy = adjustment.strategy == null ? null : new BLUniSimulatorStrategy(adjustment.strategy, server);
		}

		[CommonCategory]
		[DisplayText("Strategy")]
		[ShowLinkButton]
		public StrategyExplorerLink Strategy => strategy == null ? null : new StrategyExplorerLink(strategy);

		public override string GetCaption()
		{
			return "Simulator strategy adjustment";
		}

		public override string[] GetOrderProperties()
		{
			// Only Strategy is written with nameof. The other names are string literals, so
			// renaming those properties will not update them here.
			return new[] { "Date", nameof(Strategy), "Initiator", "Amount", "Comment" };
		}
	}
}
