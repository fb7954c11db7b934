using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// One action of a player's turn, as the server sent it.
	/// </summary>
	internal class BLRummyAction
	{
		public BLRummyAction(TRummyAction transport)
		{
		}
	}
}
