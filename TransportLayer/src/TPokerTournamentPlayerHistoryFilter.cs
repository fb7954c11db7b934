/*
 * Extends the poker tournament history filter with player-level criteria: entry number,
 * registration date range, IP address, fraud filter, and arrays of clients, devices, operating
 * systems, player ids, statuses and tournament player guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentPlayerHistoryFilter : TPokerTournamentHistoryFilter
	{
		public TGuid[] clients;
		public int? entryNumber;
		public TFraudFilter fraudFilter;
		public string ipAddress;
		public TGuid[] loginDeviceIds;
		public TGuid[] operatingSystems;
		public TGuid[] playerIdList;
		public TGuid[] playerStatus;
		public TDateRange registrationDate;
		public TGuid[] tournamentPlayerGuids;

		public TPokerTournamentPlayerHistoryFilter()
		{
		}
	}
}
