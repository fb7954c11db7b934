/*
 * Tournament history filter that adds an optional hand number, a prize pool range and a jackpot
 * name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerWindfallHistoryFilter : TAbstractTournamentHistoryFilter
	{
		public long? hand;
		public TDecimalRange prizePool;
		public string tournamentJackpotName;

		public TPokerWindfallHistoryFilter()
		{
		}
	}
}
