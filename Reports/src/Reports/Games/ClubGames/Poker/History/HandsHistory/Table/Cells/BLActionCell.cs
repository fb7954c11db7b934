using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// An action of a player: its kind, the amount it puts in, and the ban it was punished with.
	/// </summary>
	internal class BLActionCell : BLCell
	{
		public BLActionCell(TActionCell transport)
			: base(transport)
		{
			ActionNumber = transport.actionNumber;
			ActionType = TLConverterBase.GetBaseGUID(transport.actionType);
			AllInType = transport.allInType;
			Amount = transport.amount.GetDecimalNullable();
			BanType = TLConverterBase.GetBaseGUID(transport.banType);
			Dead = transport.dead.GetDecimalNullable();
			NumberOfCards = transport.numberOfCards;
		}

		public int? ActionNumber { get; }

		public BLBaseGUID ActionType { get; }

		public string AllInType { get; }

		public decimal? Amount { get; }

		public BLBaseGUID BanType { get; }

		public decimal? Dead { get; }

		public int? NumberOfCards { get; }
	}
}
