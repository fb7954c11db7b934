/*
 * An amount cell view model with sign flags taken from the raw cell amount. For example, -5 sets
 * Negative and 0 sets neither. It shares INetCellViewModel with NetPointsCellViewModel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class NetResultCellViewModel : AmountCellViewModel, INetCellViewModel
	{
		public NetResultCellViewModel(BLAmountCell cell, decimal blind, BLBaseGUID walletId, IFormatProvider formatProvider)
			: base(cell, blind, walletId, formatProvider)
		{
			Positive = cell.Amount > 0;
			Negative = cell.Amount < 0;
		}

		public bool Positive { get; }

		public bool Negative { get; }
	}
}
