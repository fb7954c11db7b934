using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// Opens the detailed hand history of the selected rummy hand's table, with that hand selected.
	/// </summary>
	internal class ViewDetailedHandHistoryForRummyAction : BaseViewDetailedHandHistoryAction
	{
		protected override void Execute(BLBase selectedObject)
		{
			new DetailedHandHistoryForRummyActionLogic((BLRummyHand)selectedObject, selectedObject.Server).Call();
		}
	}
}
