using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A cell of an amount (a bet, a pot, a win, a fee...); zero when the server sends none.
	/// </summary>
	internal class BLAmountCell : BLCell
	{
		public BLAmountCell(TAmountCell transport)
			: base(transport)
		{
			Amount = transport.amount.GetDecimal();
		}

		public decimal Amount { get; }
	}
}
