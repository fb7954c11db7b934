/*
 * Defines boost pool session rows built from a TPokerSession transport. All data handling stays in
 * PokerGroupGameSessionReport, and this class supplies only the report caption and the column
 * order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.15")]
	internal class PokerBoostPoolSessionReport : PokerGroupGameSessionReport
	{
		protected PokerBoostPoolSessionReport(TPokerSession transport, Com.Torsatra.ServiceManager.BizLogic.IServer server) : base(transport, server)
		{
		}

		public override string GetCaption()
		{
			return "Poker Boost Pool Sessions";
		}

		/// <summary>
		/// Each entry is a property name, and the array order is the display column order.
		/// StakesAnte is the column whose text comes from the stakes-and-ante formatter.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"Face", "SessionIdString", "ShortId", "UserLoginLink", "PlayerNickname", "StartDate", "FinishDate", "ElapsedTime", "MoneyType", "GameType",
				"StakesAnte", "TableName", "Attributes", "Tags", "Hands", "Rake", "JackpotName", "JackpotFee", "Comppoints",
				"InitialBalance", "BuyIn", "Bets", "Win", "AllInCashout", "WinLoss", "PayOff", "ClosingBalance", "IsSessionClosed",
				"IpAddresses", "LoginDeviceIds", "Clients", "OperatingSystems", "UserAgents", "UiReferrer"
			};
		}

		/// <summary>
		/// The parameterless constructor leaves all state to the base parameterless constructor.
		/// </summary>
		protected PokerBoostPoolSessionReport()
		{
		}
	}
}
