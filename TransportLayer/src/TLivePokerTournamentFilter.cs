/*
 * TWalletsFilter extended with tournament criteria: game names, statuses, tags, series and
 * settings fields, and ranges for start date, registered players and total cost.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TLivePokerTournamentFilter : TWalletsFilter
	{
		public string[] gameNames;
		public TLongRange registeredPlayers;
		public string seriesName;
		public string settingsCaption;
		public TGuid settingsId;
		public TGuid settingsStatus;
		public TDateRange startDate;
		public TGuid[] statuses;
		public string[] tags;
		public TDecimalRange totalCost;

		public TLivePokerTournamentFilter()
		{
		}
	}
}
