/*
 * Filter for the boost pool sessions report. It extends the game sessions filter with a boost game
 * selector and a table attribute selector. It turns the settings into a TPokerGameSessionsFilter
 * request. GetTransport fills game names from Games, narrowed by the selected wallet ids, and
 * converts the attribute states. It then lets InitFilter fill the fields the base filter owns. The
 * class is serializable and carries a class version and paging attributes like its per-player
 * subclass.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
	using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Settings.View.Common;
	using System;
	using System.Linq;
	using System.Runtime.Serialization;

	[Serializable]
	[ClassVersion("1.2")]
	[Paging]
	internal class PokerBoostPoolSessionsReportFilter : GameSessionsReportFilter
	{
		protected PokerBoostPoolSessionsReportFilter()
		{
		}

		protected PokerBoostPoolSessionsReportFilter(IServer server) : base(server)
		{
		}

		protected PokerBoostPoolSessionsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		[FilterCategory, DisplayText("Game")]
		public PokerBoostGamesMultiSelector Games { get; set; }
		
		/// <summary>
		/// The selector offers only the Seats, Gameplay and Other attribute groups and excludes the
		/// Private attribute. These attributes sit on the backing field, which the Attributes
		/// property exposes.
		/// </summary>
		[PokerTableGroupSelector(
			PokerTableAttributeGroup.Seats,
			PokerTableAttributeGroup.Gameplay,
			PokerTableAttributeGroup.Other)]
		[ExcludePokerTableGroupSelector(PokerTableAttribute.Private)]
		private PokerTableGroupAttributesMultiSelector attributes;
		[FilterCategory, DisplayText("Attributes")]
		public PokerTableGroupAttributesMultiSelector Attributes
		{
			get => attributes;
			set => attributes = value;
		}

		/// <summary>
		/// Games and Attributes are dereferenced directly, so both must be assigned before a
		/// request is built.
		/// </summary>
		public override object GetTransport()
		{
			var tFilter = new TPokerGameSessionsFilter
			{
				gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
				attributes = TLConverter.PrepareAttributeStates(Attributes.States)
			};
			// InitFilter runs on the same object after the boost-specific fields are set.
			InitFilter(tFilter);

			return tFilter;
		}

		/// <summary>
		/// Filter fields in display order, starting with the date range and ending with Status.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate", "FinishDate", "Face", "Wallets", "Games", "HighStakes", "TableNameMask", "Attributes",
				"Tags", "JackpotName", "Hand", "PlayerNickname", "PlayerLogin", "WinLoss", "Rake", "CaptchaResult",
				"ThirdPartySoft", "WasBanned", "GameSessionId", "IpAddress", "Clients", "OperatingSystems", "Status"
			};
		}
	}
}
