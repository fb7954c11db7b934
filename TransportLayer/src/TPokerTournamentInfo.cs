/*
 * Tournament info extension carrying blind values, a chips ratio, two access rule names and a
 * nested TPokerTournamentHistory.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentInfo : TAbstractTournamentInfo
	{
		public string accessRuleName;
		public TChips ante;
		public TChips highStake;
		public TPokerTournamentHistory history;
		public TChips lowStake;
		public string reconnectionAccessRuleName;
		public int tournamentChipsRatio;

		public TPokerTournamentInfo()
		{
		}
	}
}
