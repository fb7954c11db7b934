/*
 * Adjustment view model for one simulator strategy. Load asks the server for the strategy's
 * balance rows and shows the closing balance of the first one. SaveAdjustment sends the amount and
 * the comment in the wallet of that balance. If no balance was loaded, the session's default
 * wallet is used instead.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
	/// <summary>
	/// Adjustment of a strategy's balance: the balance shown is the closing balance of the
	/// strategy's balance report, and the amount is saved in that balance's wallet.
	/// </summary>
	internal class SimulatorStrategyAdjustmentViewModel : BaseAdjustmentViewModel
	{
		private readonly BLUniSimulatorStrategy strategy;

		public SimulatorStrategyAdjustmentViewModel(BLUniSimulatorStrategy strategy)
		{
			this.strategy = strategy;
		}

		public override string Caption => "Balance adjustment";

		public override string OperationCaption => "Adjust balance of";

		public override string UserNames => strategy.StrategyName;

		protected override ValidityData AmountMask => LocalValidityMasks.Currency;

		public override async Task Load()
		{
			// The period filter carries only the strategy's GUID; no period is set here.
			var filter = new TRepPeriodFilter { idList = TLConverter.PrepareGUIDArray(strategy.Guid) };
			AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_BOT_STRATEGY_BALANCE, strategy.Server,
				new object[] { filter }, typeof(BLSimulatorStrategyBalance));
			// On a failed call Balance keeps its previous value. The cast to Money? makes
			// FirstOrDefault return null, not a default Money, when no row comes back.
			if (args.IsLoaded)
				Balance = args.Objects.OfType<BLSimulatorStrategyBalance>().Select(row => (Money?)row.ClosingBalance).FirstOrDefault();
		}

		protected override async Task<bool> SaveAdjustment(decimal value, string comment)
		{
			// Example: after a load that returned no rows, Balance is null, so the amount goes to
			// DefaultWalletId from the server's session options.
			BLBaseGUID wallet = Balance?.Wallet ?? SessionDataCache.Instance[strategy.Server].Options.DefaultWalletId;
			var adjustment = new TSetBotStrategyBalanceAdjustmentArgs
			{
				strategy = strategy.Guid.CreateTransport(),
				amount = TLConverter.PrepareMoney(new Money(value, wallet)),
				comment = comment
			};
			// The call expects no objects back (the type is null), so success means only that
			// IsLoaded is true.
			return (await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_BOT_STRATEGY_BALANCE_ADJUSTMENT, strategy.Server,
				new object[] { adjustment }, (System.Type)null)).IsLoaded;
		}
	}
}
