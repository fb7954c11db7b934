/*
 * Extends TAbstractTournamentHistory with seat count, level length, an anonymous flag, and the
 * series guid and name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentHistory : TAbstractTournamentHistory
	{
		public bool anonymous;
		public long levelLength;
		public int seats;
		public TGuid seriesGuid;
		public string seriesName;

		public TPokerTournamentHistory()
		{
		}
	}
}
