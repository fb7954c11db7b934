/*
 * Wraps a comp-points cell, copying its decimal Amount once at construction into a get-only
 * property for the view to bind.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class CompPointsCellViewModel : CellViewModel
	{
		public CompPointsCellViewModel(BLCompPointsCell cell):base(cell)
		{
			Amount = cell.Amount;
		}

		public decimal Amount { get; }
	}
}
