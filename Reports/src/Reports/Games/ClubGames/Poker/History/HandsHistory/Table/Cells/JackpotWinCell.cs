/*
 * Jackpot-win cell that works as an amount cell, typed to TJackpotWinCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class JackpotWinCell : BLAmountCell
	{
		public JackpotWinCell(TJackpotWinCell transport)
			: base(transport)
		{
		}
	}
}
