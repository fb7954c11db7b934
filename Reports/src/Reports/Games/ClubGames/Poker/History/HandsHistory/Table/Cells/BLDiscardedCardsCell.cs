/*
 * Discarded-cards cell that takes its cards string as any cards cell does, typed to
 * TDiscardedCardsCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLDiscardedCardsCell : BLCardsCell
	{
		public BLDiscardedCardsCell(TDiscardedCardsCell transport)
			: base(transport)
		{
		}
	}
}
