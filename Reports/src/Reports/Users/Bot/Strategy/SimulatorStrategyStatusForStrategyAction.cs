using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy
{
	/// <summary>
	/// Enables or disables the strategy of the Simulator Strategy Explorer: enabling starts from an
	/// inactive strategy, disabling from an active one; the report reloads once the server answers.
	/// </summary>
	internal abstract class SimulatorStrategyStatusForStrategyAction : SingleSelectionAction
	{
		private readonly bool enable;

		protected SimulatorStrategyStatusForStrategyAction(bool enable)
		{
			this.enable = enable;
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			var strategy = (BLUniSimulatorStrategy)selectedObject;
			var statuses = SessionDataCache.Instance[strategy.Server].Constants.BotStrategyStatus;
			return strategy.Status.Selected.Equals(enable ? statuses.Inactive : statuses.Active);
		}

		protected override async void Execute(BLBase selectedObject, IController controller)
		{
			AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_BOT_STRATEGY_STATUS, selectedObject.Server,
				new object[] { selectedObject.Guid, enable }, (System.Type)null);
			if (args.IsLoaded)
				controller.CurrentReportContext.ReloadReport();
		}
	}
}
