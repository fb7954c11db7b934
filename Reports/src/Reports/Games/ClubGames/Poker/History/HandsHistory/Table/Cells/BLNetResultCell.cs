/*
 * Net-result cell that works as an amount cell, typed to the TNetResultCell transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLNetResultCell : BLAmountCell
	{
		public BLNetResultCell(TNetResultCell transport)
			: base(transport)
		{
		}
	}
}
