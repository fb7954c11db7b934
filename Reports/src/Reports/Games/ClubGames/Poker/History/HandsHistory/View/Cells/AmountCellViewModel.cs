using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// An amount in the hand's wallet, and in big blinds when the hand has a blind; with hideZero
	/// a zero amount shows nothing.
	/// </summary>
	internal class AmountCellViewModel : CellViewModel
	{
		public AmountCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider, bool hideZero = false)
			: base(cell)
		{
			Amount = new Money(cell.Amount, walletId);
			AmountInBb = blind > 0 ? cell.Amount / blind : (decimal?)null;
			FormatProvider = formatProvider;
			IsEmpty = hideZero && cell.Amount == 0;
		}

		public Money Amount { get; }

		public decimal? AmountInBb { get; }

		public IFormatProvider FormatProvider { get; }

		public bool IsEmpty { get; }

		public string Text => IsEmpty ? string.Empty : Amount.ToString(FormatProvider);

		public string TextInBb => IsEmpty || AmountInBb == null ? Text : $"{AmountInBb:0.##} BB";
	}
}
