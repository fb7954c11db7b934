/*
 * An amount cell view model that differs from its base only by passing true as the final base
 * constructor argument. The factory uses it for both rake and jackpot-fee cells.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class RakeCellViewModel : AmountCellViewModel
	{
		public RakeCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider) : base(cell, blind, walletId, formatProvider, true)
		{
		}
	}
}
