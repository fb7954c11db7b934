/*
 * TBaseFilter criteria for series: creation and finish date ranges, series name, statuses, and the
 * walletsForCashPockets and walletsForTmPockets arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentSeriesFilter : TBaseFilter
	{
		public TDateRange creationDate;
		public TDateRange finishDate;
		public string seriesName;
		public TGuid[] status;
		public TGuid[] walletsForCashPockets;
		public TGuid[] walletsForTmPockets;

		public TPokerTournamentSeriesFilter()
		{
		}
	}
}
