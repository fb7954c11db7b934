/*
 * Comp points buy-in amount for one face and one player level name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentCompPointsBuyIn : TBaseTransportObject
	{
		public TMoney compPointsBuyIn;
		public string face;
		public TPlayerLevelName playerLevelName;

		public TPokerTournamentCompPointsBuyIn()
		{
		}
	}
}
