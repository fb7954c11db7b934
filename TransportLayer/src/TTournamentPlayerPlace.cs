/*
 * Identifiable result for a player: place as an int range, prize, knockout prize and knockout
 * count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentPlayerPlace : TIdentifiableTransportObject
	{
		public int knockoutCount;
		public TMoney knockoutPrize;
		public TIntRange place;
		public TMoney prize;

		public TTournamentPlayerPlace()
		{
		}
	}
}
