/*
 * Adds optional hand and match numbers, an overlay range and a series name to the tournament
 * history filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentHistoryFilter : TAbstractTournamentHistoryFilter
	{
		public long? hand;
		public long? match;
		public TDecimalRange overlay;
		public string seriesName;

		public TPokerTournamentHistoryFilter()
		{
		}
	}
}
