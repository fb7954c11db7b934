/*
 * Identifiable series of tournament settings with a name, a share type, and links that join
 * settings entries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentSeries : TIdentifiableTransportObject
	{
		public TTournamentSeriesLink[] links;
		public string name;
		public TGuid shareType;
		public TAbstractTournamentSettings[] tournaments;

		public TPokerTournamentSeries()
		{
		}
	}
}
