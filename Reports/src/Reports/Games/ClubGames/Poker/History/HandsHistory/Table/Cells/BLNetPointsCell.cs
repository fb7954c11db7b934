/*
 * Net-points cell that works as an integer cell, typed to the TNetPointsCell transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLNetPointsCell : BLIntegerCell
	{
		public BLNetPointsCell(TNetPointsCell transport)
			: base(transport)
		{
		}
	}
}
