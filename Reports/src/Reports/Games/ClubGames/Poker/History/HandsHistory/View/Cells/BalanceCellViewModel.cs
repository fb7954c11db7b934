using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// A player's balance in the hand's wallet, in big blinds too, and the table's cap on it.
	/// </summary>
	internal class BalanceCellViewModel : CellViewModel
	{
		public BalanceCellViewModel(BLBalanceCell cell, BLBaseGUID walletId, IFormatProvider formatProvider, decimal blind) : base(cell)
		{
			Balance = new Money(cell.Balance, walletId);
			BalanceInBb = blind > 0 ? cell.Balance / blind : (decimal?)null;
			Cap = cell.Cap == null ? (Money?)null : new Money(cell.Cap.Value, walletId);
			FormatProvider = formatProvider;
		}

		public Money Balance { get; }

		public decimal? BalanceInBb { get; }

		public Money? Cap { get; }

		public IFormatProvider FormatProvider { get; }
	}
}
