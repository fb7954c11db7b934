/*
 * Describes a player as a registration candidate: money amounts, a cash source with its wallet,
 * entries and maxEntries counts, entry type, ticket and registered flags, level name and ticket
 * starting stack.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentRegistrationCandidate : TBaseTransportObject
	{
		public TMoney bonus;
		public TMoney cash;
		public TMoney cashSource;
		public TGuid cashSourceWallet;
		public TMoney compPoints;
		public int entries;
		public TGuid entryType;
		public bool hasTicket;
		public int maxEntries;
		public TUser player;
		public TPlayerLevelName playerLevelName;
		public bool registered;
		public TDecimal ticketStartingStack;
		public TMoney tournamentMoney;

		public TPokerTournamentRegistrationCandidate()
		{
		}
	}
}
