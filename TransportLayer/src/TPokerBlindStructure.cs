/*
 * Blind level data: ante, low stake and high stake in chips, and an integer tournament chips
 * ratio.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerBlindStructure : TBaseTransportObject
	{
		public TChips ante;
		public TChips highStake;
		public TChips lowStake;
		public int tournamentChipsRatio;

		public TPokerBlindStructure()
		{
		}
	}
}
