using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A player's balance at the table, and the cap on it when the table has one.
	/// </summary>
	internal class BLBalanceCell : BLCell
	{
		public BLBalanceCell(TBalanceCell transport)
			: base(transport)
		{
			Balance = transport.balance.GetDecimal();
			Cap = transport.cap.GetDecimalNullable();
		}

		public decimal Balance { get; }

		public decimal? Cap { get; }
	}
}
