/*
 * Exposes an integer cell's nullable Value, copied once in the constructor. NetPointsCellViewModel
 * and RoundNumberCellViewModel derive from it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class IntegerCellViewModel : CellViewModel
	{
		public IntegerCellViewModel(BLIntegerCell cell) : base(cell)
		{
			Value = cell.Value;
		}

		public long? Value { get; }
	}
}
