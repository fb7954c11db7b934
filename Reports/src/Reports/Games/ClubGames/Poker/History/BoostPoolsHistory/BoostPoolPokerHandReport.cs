/*
 * Hand rows for boost pool history, built on BLPokerHand from a TPokerHand transport. The class
 * adds no data of its own and only fixes the column order returned by GetOrderProperties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
	using Common.Notes;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using HandsHistory;

	[ClassVersion("1.13")]
	internal class BoostPoolPokerHandReport : BLPokerHand
	{
		protected BoostPoolPokerHandReport(TPokerHand hand,
			IServer server) : base(hand, server)
		{
		}

		protected BoostPoolPokerHandReport()
		{
		}

		/// <summary>
		/// Column order for hand rows, from time and game details through table, players and pot to
		/// fee columns.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate", "FinishDate", "GameCaption", "Stakes", "TableName", "Currency", "Seats", "Attributes",
				"IconHandNumber", "Players", "Pot", "BoardCards", "Rake", "HandJackpotFee", "HandCompPoints"
			};
		}
	}
}
