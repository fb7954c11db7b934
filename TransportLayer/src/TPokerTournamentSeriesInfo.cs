/*
 * Identifiable series summary: name, status, wallet and pocket guids, settings as an int array,
 * counts of started tournaments and startedSitngos, and optional creation and finish dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentSeriesInfo : TIdentifiableTransportObject
	{
		public DateTime? creationDate;
		public DateTime? finishDate;
		public string name;
		public TGuid pocket;
		public int[] settings;
		public int startedSitngos;
		public int startedTournaments;
		public TGuid status;
		public TGuid wallet;

		public TPokerTournamentSeriesInfo()
		{
		}
	}
}
