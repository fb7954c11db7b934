/*
 * Builds the transport filter for the poker boost pools history report. A boost-game selector and
 * a table-attribute selector hold the user's choices. GetTransport turns the game names, narrowed
 * by the selected wallets, and the attribute states into a TPokerTableFilter, then hands it to the
 * base class to add shared criteria. GetOrderProperties fixes the display order of the filter
 * fields.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
	using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
	using System;
	using System.Linq;
	using System.Runtime.Serialization;
	using TransportLayer;

	[Serializable]
	[ClassVersion("1.1")]
	[Paging]
	internal class PokerBoostPoolsHistoryReportFilter : PokerHistoryForServerReportFilter
	{
		private PokerBoostGamesMultiSelector gameType;
		[FilterCategory, DisplayText("Game")]
		public PokerBoostGamesMultiSelector GameType
		{
			get => gameType;
			set => gameType = value;
		}

		/// <summary>
		/// Uses the same attribute groups and the same private-table exclusion as the boost pool
		/// sessions filter.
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
		/// Passes the server to the base class and sets none of the own selectors.
		/// </summary>
		protected PokerBoostPoolsHistoryReportFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Serialization constructor; the stored data goes straight to the base class.
		/// </summary>
		protected PokerBoostPoolsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected PokerBoostPoolsHistoryReportFilter()
		{
		}

		/// <summary>
		/// Reads the gameType field directly. Like Attributes, it must be set before the call, or a
		/// null reference is thrown.
		/// </summary>
		public override object GetTransport()
		{
			var tFilter = new TPokerTableFilter
			{
				gameNames = gameType.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
				attributes = TLConverter.PrepareAttributeStates(Attributes.States)
			};
			// Runs after gameNames and attributes are set, so the base adds its common criteria to
			// the same object.
			InitFilter(tFilter);

			return tFilter;
		}

		public override string[] GetOrderProperties()
		{
			// Entries are property names. This report uses DatePeriod and Nickname where the
			// sessions filter lists StartDate, FinishDate and PlayerNickname.
			return new[]
			{
				"DatePeriod", "Wallets", "GameType", "HighStakes", "TableName", "Attributes", "Tags",
				"JackpotName", "Hand", "Nickname", "PlayerLogin", "Status"
			};
		}
	}
}
