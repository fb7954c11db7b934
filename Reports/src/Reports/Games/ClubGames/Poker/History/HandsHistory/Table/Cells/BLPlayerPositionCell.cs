/*
 * Keeps a player's position at the table as the transport's string, copied once at construction.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLPlayerPositionCell : BLCell
	{
		public BLPlayerPositionCell(TPlayerPositionCell transport)
			: base(transport)
		{
			Position = transport.position;
		}

		public string Position { get; }
	}
}
