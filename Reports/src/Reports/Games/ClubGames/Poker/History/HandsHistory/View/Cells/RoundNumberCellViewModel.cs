/*
 * Gives round-number cells a type of their own, while behaving exactly like IntegerCellViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class RoundNumberCellViewModel : IntegerCellViewModel
	{
		public RoundNumberCellViewModel(BLRoundNumberCell cell):base(cell)
		{
		}
	}
}
