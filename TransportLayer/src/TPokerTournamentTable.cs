/*
 * Identifiable tournament table with a name, a hand count, a TTournament reference and optional
 * start and finish dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentTable : TIdentifiableTransportObject
	{
		public DateTime? finishDate;
		public long hands;
		public string name;
		public DateTime? startDate;
		public TTournament tournament;

		public TPokerTournamentTable()
		{
		}
	}
}
