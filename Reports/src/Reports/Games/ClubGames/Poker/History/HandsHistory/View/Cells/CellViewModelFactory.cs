/*
 * Builds the view model for each business-layer cell of a hand-history table, choosing the type
 * from the cell's runtime type in one switch. The constructor reads the format provider, the
 * action type configs and the ban, captcha and action constants from the session once. Blind,
 * WalletId and IsTournament are plain settable properties, so they must be set before Create is
 * called. Create passes them to the amount-bearing view models as they stand at that moment.
 * Multi-row cells receive the factory itself, so their subcells are built by the same rules and
 * with the same current settings.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class CellViewModelFactory
	{
		private readonly IFormatProvider formatProvider;
		private readonly BLBanTypes banTypes;
		private readonly BLBanStatuses banStatuses;
		private readonly BLCaptchaResults captchaResults;
		private readonly BLHandHistoryActionType actionTypes;
		private readonly IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> actionConfigs;

		public CellViewModelFactory(SessionContext sessionContext)
		{
			var sessionData = sessionContext.SessionData;
			formatProvider = sessionData.ServerFormatProvider;
			actionConfigs = sessionData.HistoryActionTypes;

			var constants = sessionData.Constants;
			banTypes = constants.BanTypes;
			banStatuses = constants.BanStatuses;
			captchaResults = constants.CaptchaResults;
			actionTypes = constants.HandHistoryActionType;
		}

		public decimal Blind { get; set; }

		public BLBaseGUID WalletId { get; set; }

		public bool IsTournament { get; set; }

		/// <summary>
		/// In a tournament, amounts get a null wallet whatever WalletId holds. For example,
		/// IsTournament true with WalletId set still yields null here. Outside tournaments WalletId
		/// is passed through as is.
		/// </summary>
		private BLBaseGUID AmountWalletId => IsTournament ? null : WalletId;

		public CellViewModel Create(BLCell cell)
		{
			// Cases are tested top to bottom, and a cell that matches several types takes the
			// first matching case. A case for a more specific cell type must therefore sit above
			// any case for a type it derives from, or it will never be reached.
			switch (cell)
			{
				case BLCompPointsCell compPointsCell:
					return new CompPointsCellViewModel(compPointsCell);

				case BLRakeCell rakeCell:
					return new RakeCellViewModel(rakeCell, Blind, AmountWalletId, formatProvider);

				// Jackpot fee cells get the same view model as rake cells.
				case BLJackpotFeeCell jackpotFee:
					return new RakeCellViewModel(jackpotFee, Blind, AmountWalletId, formatProvider);

				case BLNetResultCell netResultCell:
					return new NetResultCellViewModel(netResultCell, Blind, AmountWalletId, formatProvider);

				case AiCCell aicCell:
					return new AiCCellViewModel(aicCell, Blind, AmountWalletId, formatProvider);

				case WastedWinCell wastedWinCell:
					return new WastedWinCellViewModel(wastedWinCell, Blind, AmountWalletId, formatProvider);

				case JackpotWinCell jackpotWinCell:
					// Jackpot wins take the raw WalletId rather than AmountWalletId, so they keep
					// the wallet even in tournaments, and they get no blind.
					return new JackpotWinCellViewModel(jackpotWinCell, WalletId, formatProvider);

				case BLAmountCell amountCell:
					return new AmountCellViewModel(amountCell, Blind, AmountWalletId, formatProvider);

				case BLPlayerInfoCell playerInfoCell:
					return new PlayerInfoCellViewModel(playerInfoCell, captchaResults, banTypes, banStatuses);

				case BLCardCombinationCell cardCombinationCell:
					return new CardCombinationCellViewModel(cardCombinationCell);

				case BLCardsCell cardsCell:
					// The flag is true only when the same cell is also a BLDiscardedCardsCell.
					// There is no separate case for that type.
					return new CardsCellViewModel(cardsCell, discardedCards: cell is BLDiscardedCardsCell);

				case BLMultiRowCell multiRowCell:
					// The factory passes itself so that the subcells are created with the Blind
					// and wallet values current at this call.
					return new MultiRowCellViewModel(multiRowCell, this);

				case BLActionCell actionCell:
					return new ActionCellViewModel(actionCell, Blind, banTypes, actionTypes, actionConfigs);

				case BLBalanceCell balanceCell:
					return new BalanceCellViewModel(balanceCell, AmountWalletId, formatProvider, Blind);

				case BLNetPointsCell netPointsCell:
					return new NetPointsCellViewModel(netPointsCell);

				case BLRoundNumberCell roundNumberCell:
					return new RoundNumberCellViewModel(roundNumberCell);

				case BLIntegerCell integerCell:
					return new IntegerCellViewModel(integerCell);

				case BLPlayerPositionCell positionCell:
					return new PositionCellViewModel(positionCell);

				case BLPlayerNotesCell notesCell:
					return new NotesCellViewModel(notesCell);

				// Any cell type not listed above falls back to the plain base view model.
				default:
					return new CellViewModel(cell);
			}
		}
	}
}
