/*
 * Extends the windfall history filter with the same per-player criteria as the poker tournament
 * player history filter, except that it has no entry number.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerWindfallPlayerHistoryFilter : TPokerWindfallHistoryFilter
	{
		public TGuid[] clients;
		public TFraudFilter fraudFilter;
		public string ipAddress;
		public TGuid[] loginDeviceIds;
		public TGuid[] operatingSystems;
		public TGuid[] playerIdList;
		public TGuid[] playerStatus;
		public TDateRange registrationDate;
		public TGuid[] tournamentPlayerGuids;

		public TPokerWindfallPlayerHistoryFilter()
		{
		}
	}
}
