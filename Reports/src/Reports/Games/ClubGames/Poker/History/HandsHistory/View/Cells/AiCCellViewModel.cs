using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// An all-in cashout: the amount paid out and the fee taken from it.
	/// </summary>
	internal class AiCCellViewModel : AmountCellViewModel
	{
		public AiCCellViewModel(AiCCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider)
			: base(cell, blind, walletId, formatProvider)
		{
			Fee = new Money(cell.Fee, walletId);
		}

		public Money Fee { get; }
	}
}
