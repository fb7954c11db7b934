/*
 * A per-player variant of the boost pool sessions filter that changes only the field order.
 * Compared with the base list, it drops Face, PlayerNickname and PlayerLogin and adds
 * OpponentNickname and OpponentLogin in their place. The three protected constructors pass
 * straight to the base, including the SerializationInfo one used by serialization.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	[ClassVersion("1.1")]
	[Paging]
	internal class PlayerPokerBoostPoolSessionsReportFilter : PokerBoostPoolSessionsReportFilter
	{
		protected PlayerPokerBoostPoolSessionsReportFilter()
		{
		}

		protected PlayerPokerBoostPoolSessionsReportFilter(IServer server) : base(server)
		{
		}

		protected PlayerPokerBoostPoolSessionsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		/// <summary>
		/// Each entry names a filter property. The array order is the order in which the fields are
		/// laid out.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate", "FinishDate", "Wallets", "Games", "HighStakes", "TableNameMask", "Attributes", "Tags",
				"JackpotName", "Hand", "OpponentNickname", "OpponentLogin", "WinLoss", "Rake", "CaptchaResult",
				"ThirdPartySoft", "WasBanned", "GameSessionId", "IpAddress", "Clients", "OperatingSystems", "Status"
			};
		}
	}
}
