/*
 * Builds the query for windfall history reports. It holds the filter values a user edits, and
 * several of its properties read and write fields of the base tournament history filter. The
 * constructor that takes a server fixes the tournament type to Windfall. GetTransport creates a
 * TPokerWindfallHistoryFilter and passes it to InitFilter, which fills the windfall fields first
 * and then lets the base class fill the shared ones. Because every constructor is protected, only
 * subclasses can create it.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	/// <summary>
	/// Base filter for windfall history; the per-player filter extends it.
	/// </summary>
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.13")]
	internal class BLPokerWindfallHistoryFilter : BLBaseTournamentHistoryFilter
	{
		/// <summary>
		/// Backs GameType and GamesSelector, which InitFilter uses to get the game names to send.
		/// </summary>
		private PokerWindfallGamesMultiSelector gameType;
		
		/// <summary>
		/// The ids of the selected wallets limit which game names InitFilter sends.
		/// </summary>
		[GeneralCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;

		/// <summary>
		/// Converted with TLConverter.PrepareDecimalRange before it is sent.
		/// </summary>
		private BLDecimalRange prizePool;

		/// <summary>
		/// Passed through TLConverter.PrepareString before it is sent.
		/// </summary>
		private string tournamentJackpotName;

	    /// <summary>
	    /// Offers the seat and OFC fantasy attribute groups without 10-max, and adds the listed
	    /// individual attributes.
	    /// </summary>
	    [TournamentGroupSelector(TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy)]
		[ExcludeTournamentGroupSelector(TournamentAttribute.Seats10Max)]
		[IncludeTournamentGroupSelector(
			TournamentAttribute.ButtonBlind,
			TournamentAttribute.AllInTournament, 
			TournamentAttribute.DealMaking,
			TournamentAttribute.TournamentJackpot,
			TournamentAttribute.Flipout,
			TournamentAttribute.AllInOrFold)]
		private TournamentGroupAttributesMultiSelector tournamentAttribute;

		protected BLPokerWindfallHistoryFilter(IServer server) : base(server)
		{
			// Fixes the tournament type to Windfall, so every query from this filter covers only
			// windfall events.
			tourneyType = SessionDataCache.Instance[server].Constants.TourneyTypes.Windfall;
		}
		
		/// <summary>
		/// Deserialization constructor; it reads nothing itself and leaves all restoring to the
		/// base class.
		/// </summary>
		protected BLPokerWindfallHistoryFilter(System.Runtime.Serialization.SerializationInfo si,
						System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{}

		/// <summary>
		/// Unlike the server constructor, this one does not set tourneyType.
		/// </summary>
		protected BLPokerWindfallHistoryFilter()
		{}

		#region DisplayableProperties
		/// <summary>
		/// Another name for the base TournamentHistoryId, so both names read and write one value.
		/// </summary>
		[FilterCategory]
		[DisplayText("Windfall ID")]
		[EditMaskString(EditMaskKeys.EMK_TOURNAMENT_ID)]
		public string WindfallId
		{
			get=>this.TournamentHistoryId;
			set => this.TournamentHistoryId = value;
		}

		/// <summary>
		/// Reads and writes the base SettingIdString.
		/// </summary>
		[FilterCategory]
		[DisplayText("Windfall setting ID")]
		[EditMaskString(EditMaskKeys.EMK_TOURNAMENT_ID)]
		public string WindfallSettingId
		{
			get=>this.SettingIdString;
			set => this.SettingIdString = value;
		}
				
		/// <summary>
		/// Shown as "Total prize", but it is stored in prizePool and sent as the prizePool range.
		/// </summary>
		[FilterCategory]
		[DisplayText("Total prize")]
		public BLDecimalRange PrizePool
		{
			get=>this.prizePool;
			set => this.prizePool = value;
		}
		
		/// <summary>
		/// Maps to the base prize-fee range, which is labeled as a buy-in sub-item.
		/// </summary>
		[FilterCategory]
		[DisplayText(" - Buy-in")]
		[EditMaskString(EditMaskKeys.EMK_CURRENCY)]
		public BLDecimalRange BuyIn
		{
			// Stored in the base BuyInPrizeFee, not in a separate buy-in field.
			get=>this.BuyInPrizeFee; 
			set => this.BuyInPrizeFee = value;
		}
		
		[FilterCategory]
		[DisplayText(" - Fee")]
		[EditMaskString(EditMaskKeys.EMK_CURRENCY)]
		public BLDecimalRange Fee
		{
			get => this.BuyInFee;
			set => this.BuyInFee = value;
		}
		
		/// <summary>
		/// Stored in the base BuyInCost.
		/// </summary>
		[FilterCategory]
		[DisplayText("Cost")]
		[EditMaskString(EditMaskKeys.EMK_CURRENCY)]
		public BLDecimalRange Cost
		{
			get => this.BuyInCost;
			set => this.BuyInCost = value;
		}
		
		[FilterCategory]
		[DisplayText("Tournament jackpot")]
		[EditMaskString(EditMaskKeys.EMK_JACKPOT_NAME)]
		public string TournamentJackpotName
		{
			get => this.tournamentJackpotName;
			set => this.tournamentJackpotName = value;
		}
		
		[FilterCategory]
		[DisplayText("Game")]
		public PokerWindfallGamesMultiSelector GameType
		{
			get { return this.gameType; }
			set { this.gameType = value; }
		}

		[FilterCategory]
		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return this.wallets; }
			set { this.wallets = value; }
		}
		
		[FilterCategory]
		[DisplayText("Attribute")]
		public TournamentGroupAttributesMultiSelector Attribute
		{
			get => this.tournamentAttribute;
			set => this.tournamentAttribute = value;
		}
		#endregion DisplayableProperties

		/// <summary>
		/// Exposes the windfall game selector as the base selector type, so InitFilter can get game
		/// names through it.
		/// </summary>
		public override BaseGamesMultiSelector GamesSelector =>this.gameType;

		/// <summary>
		/// InitFilter fills the new object in place, so its return value is not needed here and the
		/// same object is returned.
		/// </summary>
		public override object GetTransport()
		{
			TPokerWindfallHistoryFilter filter = new TPokerWindfallHistoryFilter();
			InitFilter(filter);
			return filter;
		}

		/// <summary>
		/// The game names depend on the selected wallets, so wallets and tournamentAttribute must
		/// be non-null when this runs. The base class is filled last.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException if any other transport type is passed in.
			var filter = (TPokerWindfallHistoryFilter)baseFilter;
			// Wallet ids narrow the game list sent to the server.
			filter.gameNames = GamesSelector.GetGameNames(wallets.GetSelectedIds()).ToArray();
			// Hand is not declared in this class and is copied as it is.
			filter.hand = Hand;
			filter.prizePool = TLConverter.PrepareDecimalRange(prizePool);
			filter.tournamentJackpotName = TLConverter.PrepareString(tournamentJackpotName);
			// Sends the three-state value of each offered attribute, as read from the selector.
			filter.attributes = TLConverter.PrepareAttributeStates(tournamentAttribute.States);
			// Called last, so the base class adds its shared fields to the filter that is already
			// filled.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Order of the filter editors, given by property name. Several entries, such as Hand,
		/// Statuses, Tags and BuyInCost, come from base classes, so the names must match those
		/// properties.
		/// </summary>
		public override string[] GetOrderProperties() => new [] { 
				"StartDateRange", 
				"FinishDateRange", 
				"WindfallId",
				"WindfallSettingId",
				"Caption",
				"BountyJpName",
				"Hand",
				"Wallets",
				"GameType",
				"BuyInCost", 
				"BuyInPrizeFee", 
				"BuyInFee", 
				"BountyJpFee",
				"PrizePool",
				"Statuses",
				"TournamentJackpotName",
				"Attribute",
				"Tags"
			};
	}
}
