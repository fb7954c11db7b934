/*
 * Wasted-win cell that works as an amount cell, typed to TWastedWinCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class WastedWinCell : BLAmountCell
	{
		public WastedWinCell(TWastedWinCell transport)
			: base(transport)
		{
		}
	}
}
