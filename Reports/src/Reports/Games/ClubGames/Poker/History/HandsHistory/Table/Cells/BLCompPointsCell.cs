/*
 * Comp-points cell that adds no logic to the amount cell and only ties the TCompPointsCell
 * transport to it.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLCompPointsCell : BLAmountCell
	{
		public BLCompPointsCell(TCompPointsCell transport)
			: base(transport)
		{
		}
	}
}
