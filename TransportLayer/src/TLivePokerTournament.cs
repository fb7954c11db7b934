/*
 * Identifiable wrapper that joins tournament settings with a tournament history; tournamentVisible
 * is nullable, so it may stay unset.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TLivePokerTournament : TIdentifiableTransportObject
	{
		public TAbstractTournamentSettings settings;
		public TAbstractTournamentHistory tournament;
		public bool? tournamentVisible;

		public TLivePokerTournament()
		{
		}
	}
}
