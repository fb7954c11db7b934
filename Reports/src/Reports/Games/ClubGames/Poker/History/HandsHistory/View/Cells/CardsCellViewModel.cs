using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// Cards dealt or shown; discarded cards are shown struck out.
	/// </summary>
	internal class CardsCellViewModel : CellViewModel
	{
		public CardsCellViewModel(BLCardsCell cell, bool discardedCards) : base(cell)
		{
			Cards = cell.Cards;
			Discarded = discardedCards;
		}

		public string Cards { get; }

		public bool Discarded { get; }
	}
}
