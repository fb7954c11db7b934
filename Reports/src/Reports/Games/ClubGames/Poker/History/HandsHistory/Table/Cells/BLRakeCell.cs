/*
 * Rake cell that works as an amount cell, typed to the TRakeCell transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLRakeCell : BLAmountCell
	{
		public BLRakeCell(TRakeCell transport)
			: base(transport)
		{
		}
	}
}
