/*
 * Turns a jackpot-win cell's amount into Money tagged with the wallet the factory passes in. It
 * keeps the format provider so the view can render that Money. Unlike the amount-cell view models,
 * it takes no blind.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class JackpotWinCellViewModel : CellViewModel
	{
		public JackpotWinCellViewModel(JackpotWinCell cell, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell)
		{
			FormatProvider = formatProvider;
			// The walletId is used exactly as received, including when it is null.
			Amount = new Money(cell.Amount, walletId);
		}

		public Money Amount { get; }

		public IFormatProvider FormatProvider { get; }
	}
}
