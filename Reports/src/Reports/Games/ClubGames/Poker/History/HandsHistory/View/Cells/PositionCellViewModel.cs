/*
 * Copies a player position cell's Position string into a get-only property for display.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class PositionCellViewModel : CellViewModel
	{
		public PositionCellViewModel(BLPlayerPositionCell cell) : base(cell)
		{
			Position = cell.Position;
		}

		public string Position { get; }
	}
}
