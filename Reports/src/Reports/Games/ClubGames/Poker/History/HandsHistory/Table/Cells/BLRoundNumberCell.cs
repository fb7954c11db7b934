/*
 * Round-number cell that works as an integer cell, typed to its TRoundNumberCell transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLRoundNumberCell : BLIntegerCell
	{
		public BLRoundNumberCell(TRoundNumberCell transport)
			: base(transport)
		{
		}
	}
}
