using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
	/// <summary>
	/// Opens the strategy of the Simulator Strategy Explorer for editing and sends it back with
	/// SET_BOT_STRATEGY; the summary reloads once it is saved.
	/// </summary>
	internal class EditSimulatorStrategyForStategyAction : SaveOpenedObjectSingleAction
	{
		public override string GetCaption()
		{
			return "Edit";
		}

		protected override string Permission => "Edit simulator strategy (Strategy Explorer)";

		protected override MethodId SaveMethodId => MethodIdCM.SET_BOT_STRATEGY;

		protected override bool FullReloadAfterSave => true;
	}
}
