/*
 * TBaseFilter for tournament tables: date range, optional entry and hand numbers, player login,
 * nickname and ids, table name and tournament guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentTableFilter : TBaseFilter
	{
		public TDateRange datePeriod;
		public int? entryNumber;
		public long? hand;
		public TGamerLogin login;
		public TGamerNickname nickname;
		public TGuid[] playerIds;
		public string tableName;
		public TGuid[] tournamentGuids;

		public TPokerTournamentTableFilter()
		{
		}
	}
}
