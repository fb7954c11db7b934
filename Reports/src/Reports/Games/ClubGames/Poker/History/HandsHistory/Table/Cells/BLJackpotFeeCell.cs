/*
 * Jackpot-fee cell with no logic of its own, built as an amount cell from its TJackpotFeeCell
 * transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLJackpotFeeCell : BLAmountCell
	{
		public BLJackpotFeeCell(TJackpotFeeCell transport)
			: base(transport)
		{
		}
	}
}
