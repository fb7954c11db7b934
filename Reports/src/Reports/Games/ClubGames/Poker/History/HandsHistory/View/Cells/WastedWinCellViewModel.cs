/*
 * An amount cell view model with no additions. It calls the four-argument base constructor, unlike
 * RakeCellViewModel, which passes an extra true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class WastedWinCellViewModel : AmountCellViewModel
	{
		public WastedWinCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider)
			: base(cell, blind, walletId, formatProvider)
		{
		}
	}
}
