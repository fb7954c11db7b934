using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// A combination's cards with its name; a dead combination counts for nothing.
	/// </summary>
	internal class CardCombinationCellViewModel : CardsCellViewModel
	{
		public CardCombinationCellViewModel(BLCardCombinationCell cell) : base(cell, false)
		{
			CombinationName = cell.CombinationName;
			Dead = cell.Dead;
			Fantasy = cell.Fantasy;
		}

		public string CombinationName { get; }

		public bool Dead { get; }

		public bool Fantasy { get; }
	}
}
