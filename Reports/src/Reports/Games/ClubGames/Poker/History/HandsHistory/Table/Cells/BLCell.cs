/*
 * Turns a transport cell of a hand history table into a business cell that keeps the cell's text
 * and, for known kinds, its typed value. Create picks the class by the transport's runtime type
 * and passes the server only to player info and multi-row cells; a multi-row cell calls Create
 * again for each of its subcells.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A cell of a hand history table: its text, and in derived cells the typed value it shows.
	/// </summary>
	internal class BLCell
	{
		public BLCell(TCell transport)
		{
			Content = transport.content;
		}

		public string Content { get; }

		/// <summary>
		/// The cell of the transport's kind; a kind with no value of its own is a plain cell.
		/// </summary>
		public static BLCell Create(TCell cell, IServer server)
		{
			// Cases are tried top to bottom, so a case for a derived transport type must stay
			// above its base's case; C# rejects a case that an earlier one already covers.
			switch (cell)
			{
				case TCompPointsCell compPoints:
					return new BLCompPointsCell(compPoints);
				case TRakeCell rake:
					return new BLRakeCell(rake);
				case TJackpotFeeCell jackpotFee:
					return new BLJackpotFeeCell(jackpotFee);
				case TNetResultCell netResult:
					return new BLNetResultCell(netResult);
				case TAiCCell aic:
					return new AiCCell(aic);
				case TWastedWinCell wastedWin:
					return new WastedWinCell(wastedWin);
				case TJackpotWinCell jackpotWin:
					return new JackpotWinCell(jackpotWin);
				case TAmountCell amount:
					return new BLAmountCell(amount);
				case TPlayerInfoCell playerInfo:
					return new BLPlayerInfoCell(playerInfo, server);
				case TCardCombinationCell combination:
					return new BLCardCombinationCell(combination);
				case TDiscardedCardsCell discarded:
					return new BLDiscardedCardsCell(discarded);
				case TCardsCell cards:
					return new BLCardsCell(cards);
				case TMultiRowCell multiRow:
					return new BLMultiRowCell(multiRow, server);
				case TActionCell action:
					return new BLActionCell(action);
				case TBalanceCell balance:
					return new BLBalanceCell(balance);
				case TNetPointsCell netPoints:
					return new BLNetPointsCell(netPoints);
				case TRoundNumberCell roundNumber:
					return new BLRoundNumberCell(roundNumber);
				case TIntegerCell integer:
					return new BLIntegerCell(integer);
				case TPlayerPositionCell position:
					return new BLPlayerPositionCell(position);
				case TPlayerNotesCell notes:
					return new BLPlayerNotesCell(notes);
				// Unknown kinds, and a null cell, land here; a null cell then throws in the
				// constructor when content is read.
				default:
					return new BLCell(cell);
			}
		}
	}
}
