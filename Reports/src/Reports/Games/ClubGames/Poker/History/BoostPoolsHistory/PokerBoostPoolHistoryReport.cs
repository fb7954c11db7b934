/*
 * Boost pool history rows built on PokerTableGroupHistoryReport from a TPokerTable transport. The
 * class supplies only a caption and a column order, and the table data is handled by the base
 * class.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
	using TransportLayer;

	[ClassVersion("1.2")]
	internal class PokerBoostPoolHistoryReport : PokerTableGroupHistoryReport
	{
		protected PokerBoostPoolHistoryReport(TPokerTable info, BizLogic.IServer server) : base(info, server)
		{
		}

		public override string GetCaption()
		{
			return "Poker boost pools history";
		}

		/// <summary>
		/// StakeAnte is the column carrying the pool's stakes and ante.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"MoneyType", "GameType", "Name", "Seats", "StakeAnte", "IsOpened", "Attributes", "Tags",
				"Hands", "JackpotName", "StartDate", "FinishDate"
			};
		}

		protected PokerBoostPoolHistoryReport()
		{
		}
	}
}
