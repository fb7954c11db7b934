/*
 * Turns one server statistics record for a poker tournament group into a read-only report row, and
 * defines the filter and the display setup that go with it. The row constructor takes values from
 * three places: money and ratio fields from the transport, the tournament-type caption from a
 * server dictionary, and the game caption and wallet from the session's poker game configuration.
 * The filter class builds a TPokerTournamentStatisticsFilter from the face selection and the login
 * and nickname upload filters, then hands it to InitFilter for the fields it inherits. The
 * descriptor class colours the Net and ROI cells by sign. Both GetOrderProperties methods list
 * properties by nameof, so a renamed property stays in step with its slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics
{
    /// <summary>
    /// Every property is get-only and set in the transport constructor, so a row cannot change
    /// after it is built.
    /// </summary>
    [ClassVersion("1.6")]
    internal class PokerTournamentStatisticsReport : BLReportBase {

        /// <summary>
        /// The conversion steps run in order, and each property is set exactly once from the
        /// matching transport field.
        /// </summary>
        protected PokerTournamentStatisticsReport(TPokerTournamentStatistics transport, IServer server)
			: base(transport, server) {
			// Both money values go through GetMoney with the same false flag, so buy-in and net
			// come from one conversion path.
			BuyInCost = TLConverter.GetMoney(transport.buyInCost, false);
			AmountWon = TLConverter.GetMoney(transport.amountWon, false);
			HandsWon = transport.handsWon;

			// The tournament type is a GUID in the transport; its display caption is looked up in
			// the server dictionary keyed by BLBaseGUID.
			IReadOnlyDictionary<BLBaseGUID, string> dictionary = ServerDictionaries.GetDictionary("DYID_TOURNEY_TYPE");
			TourneyType = TLConverterBase.GetBaseGUID(transport.tournamentType);
			// The IReadOnlyDictionary indexer throws KeyNotFoundException if the type GUID is
			// missing from the dictionary, so an unknown type fails the whole row instead of
			// showing blank.
			TourneyTypeString = dictionary[TourneyType];

			// The transport's game name is the lookup key; the result supplies both the caption
			// shown in the Game column and the internal name kept in GameName.
			var game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
			Game = game.Caption;
			GameName = game.Name;
			// Currency and WalletId come from the wallet the game configuration names, not from
			// the transport.
			var wallet = SessionData.GetWalletType(game.Wallet);
			Currency = wallet.ShortName;
			WalletId = wallet.Guid;

			// The gamer may not resolve to a login. In that case PlayerLoginLink and
			// PlayerNickname stay null and PlayerId keeps its default value.
			var login = TLConverter.GetGamer(transport.gamer, server);
			if (login != null) {
				PlayerLoginLink = new GamerExplorerLink(login);
				PlayerNickname = UserHelper.GetNickName(login);
				PlayerId = login.UserId;
			}

			Seats = transport.seats;
			Hands = transport.hands;
			// Every ratio goes through GetDecimal. The matching properties use the
			// Decimal3Decimals edit mask, so they show three decimal places.
			Pfr = TLConverter.GetDecimal(transport.pfr);
			Vpip = TLConverter.GetDecimal(transport.vpip);
			WentToSd = TLConverter.GetDecimal(transport.wentToSd);
			WonAtSd = TLConverter.GetDecimal(transport.wonAtSd);
			AttSteal = TLConverter.GetDecimal(transport.attSteal);
			Call3Bet = TLConverter.GetDecimal(transport.call3Bet);
			CallPostF = TLConverter.GetDecimal(transport.callPostF);
			Fold3Bet = TLConverter.GetDecimal(transport.fold3Bet);
			FoldPfAfterR = TLConverter.GetDecimal(transport.foldPfAfterR);
			FoldPostF = TLConverter.GetDecimal(transport.foldPostF);
			FoldSteal = TLConverter.GetDecimal(transport.foldSteal);
			HandsWonPercent = TLConverter.GetDecimal(transport.handsWonPercent);
			RaiseFCBet = TLConverter.GetDecimal(transport.raiseFCBet);
			RaisePostF = TLConverter.GetDecimal(transport.raisePostF);
			ThreeBetPf = TLConverter.GetDecimal(transport.threeBetPF);
			CbetFlop = TLConverter.GetDecimal(transport.cbetFlop);
			TotalAf = TLConverter.GetDecimal(transport.totalAF);
			Roi = TLConverter.GetDecimal(transport.roi);
			BbFoldSteal = TLConverter.GetDecimal(transport.bbFoldSteal);
			BtnFold3Bet = TLConverter.GetDecimal(transport.btnFold3Bet);
			Fold4Bet = TLConverter.GetDecimal(transport.fold4Bet);
			Fold5Bet = TLConverter.GetDecimal(transport.fold5Bet);
			SbFoldSteal = TLConverter.GetDecimal(transport.sbFoldSteal);
			StealFromBtn = TLConverter.GetDecimal(transport.stealFromBtn);
			StealFromCo = TLConverter.GetDecimal(transport.stealFromCO);

			// The second argument is true only when the count is positive: a count of 3 passes
			// true, and a count of 0 passes false.
			var tc = transport.tournamentsCount;
			Tournaments = new NumericLinkValue(tc, tc > 0);
		}

		/// <summary>
		/// Leaves every property at its type default. There is no transport data to read here.
		/// </summary>
		public PokerTournamentStatisticsReport() {
		}

		[CommonCategory]
		[DisplayText("Buy-in cost")]
		public Money BuyInCost { get; }

		/// <summary>
		/// Shown as "Net". The descriptor at the end of the file colours it by sign.
		/// </summary>
		[CommonCategory]
		[DisplayText("Net")]
		public Money AmountWon { get; }

		[CommonCategory]
		[DisplayText("Game type")]
		public string TourneyTypeString { get; }

		[CommonCategory]
		[DisplayText("Game")]
		public string Game { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string Currency { get; }

		/// <summary>
		/// The link button on this column follows the GamerExplorerLink that the constructor builds
		/// when the gamer resolves.
		/// </summary>
		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public GamerExplorerLink PlayerLoginLink { get; }

		[CommonCategory]
		[DisplayText("Nickname")]
		public string PlayerNickname { get; }


		[CommonCategory]
		[DisplayText("PFR")]
		[DescriptionText("Preflop raise")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal Pfr { get; }

		[CommonCategory]
		[DisplayText("Seats")]
		public int Seats { get; }

		/// <summary>
		/// Hands is summed in the summary row, as HandsWon is; the percentage columns carry no
		/// Summary attribute.
		/// </summary>
		[CommonCategory]
		[DisplayText("Hands")]
		[Summary(SummaryType.Sum)]
		public int Hands { get; }

		[CommonCategory]
		[DisplayText("VPIP")]
		[DescriptionText("Voluntary put $ in pot")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal Vpip { get; }

		[CommonCategory]
		[DisplayText("WTSD")]
		[DescriptionText("Went to showdown")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal WentToSd { get; }

		[CommonCategory]
		[DisplayText("WSD")]
		[DescriptionText("Won at showdown")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal WonAtSd { get; }

        [CommonCategory]
        [DisplayText("Att to steal")]
        [DescriptionText("Attempt to steal SB/BB")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal AttSteal { get; }

        [CommonCategory]
        [DisplayText("Call 3Bet")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal Call3Bet { get; }

        [CommonCategory]
        [DisplayText("Calls post-flop")]
        [DescriptionText("Call total")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal CallPostF { get; }

        [CommonCategory]
        [DisplayText("Fold to 3Bet")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal Fold3Bet { get; }

        [CommonCategory]
        [DisplayText("Fold PF after R")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal FoldPfAfterR { get; }

        [CommonCategory]
        [DisplayText("Folds post-flop")]
        [DescriptionText("Fold total")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal FoldPostF { get; }

        [CommonCategory]
        [DisplayText("Fold to steal")]
        [DescriptionText("Fold SB/BB to steal")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal FoldSteal { get; }

        /// <summary>
        /// Raw count taken straight from transport.handsWon, with no conversion, unlike
        /// HandsWonPercent.
        /// </summary>
        [CommonCategory]
        [DisplayText("Hands won")]
        [Summary(SummaryType.Sum)]
        public int HandsWon { get; }

        [CommonCategory]
        [DisplayText("Hands won %")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal HandsWonPercent { get; }

        [CommonCategory]
        [DisplayText("Raise F Cbet")]
        [DescriptionText("Raised flop continuation bet")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal RaiseFCBet { get; }

        [CommonCategory]
        [DisplayText("Raises post-flop")]
        [DescriptionText("Raises total")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal RaisePostF { get; }

        [CommonCategory]
        [DisplayText("3Bet PF")]
        [DescriptionText("3bet preflop")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal ThreeBetPf { get; }

        [CommonCategory]
        [DisplayText("Cbet Flop")]
        [DescriptionText("Continuation bet flop")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal CbetFlop { get; }

        [CommonCategory]
        [DisplayText("Total AF")]
        [DescriptionText("Total aggression factor")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal TotalAf { get; }

        /// <summary>
        /// Coloured by sign through DecimalSingColorFormatter in the descriptor.
        /// </summary>
        [CommonCategory]
        [DisplayText("ROI")]
        [DescriptionText("Return on investment")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal Roi { get; }

        [CommonCategory]
        [DisplayText("BB fold to steal")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal BbFoldSteal { get; }

        [CommonCategory]
        [DisplayText("BTN fold to 3bet")]
        [EditMaskString(EditMaskKeys.Decimal3Decimals)]
        public decimal BtnFold3Bet { get; }

		[CommonCategory]
		[DisplayText("Fold to 4Bet")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal Fold4Bet { get; }

		[CommonCategory]
		[DisplayText("Fold to 5Bet")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal Fold5Bet { get; }

		[CommonCategory]
		[DisplayText("SB fold to steal")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal SbFoldSteal { get; }

		[CommonCategory]
		[DisplayText("Steal from BTN")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal StealFromBtn { get; }

		[CommonCategory]
		[DisplayText("Steal from CO")]
		[EditMaskString(EditMaskKeys.Decimal3Decimals)]
		public decimal StealFromCo { get; }

		/// <summary>
		/// Uses DescriptionText rather than DisplayText. The link button is keyed to the statistics
		/// history report link, and the NumericLinkValue flag set in the constructor goes with it.
		/// </summary>
		[CommonCategory]
		[DescriptionText("Tournaments")]
		[ShowLinkButton("POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK")]
		public NumericLinkValue Tournaments { get; }

        /// <summary>
        /// These four identifiers have no display attributes and are not in the order list. They
        /// hold the player, game, tournament type and wallet of the row as keys rather than as
        /// visible columns.
        /// </summary>
        public BLBaseGUID PlayerId { get; }
	    public string GameName { get; }
	    public BLBaseGUID TourneyType { get; }
	    public BLBaseGUID WalletId { get; }

        public override string GetCaption() {
            return "Tournament statistics by buy-in";
	    }

		/// <summary>
		/// Fixes column order by property name: player identity first, then game and buy-in setup,
		/// then results, then preflop and postflop ratios, ending with showdown figures.
		/// </summary>
		public override string[] GetOrderProperties() {
			string[] orderOfProperties = {
				nameof(PlayerLoginLink),
				nameof(PlayerNickname),
				nameof(TourneyTypeString),
				nameof(Game),
				nameof(BuyInCost),
                nameof(Currency),
                nameof(Seats),
				nameof(Tournaments),
				nameof(AmountWon),
				nameof(Roi),
				nameof(Hands),
				nameof(Vpip),
				nameof(Pfr),
				nameof(ThreeBetPf),
				nameof(AttSteal),
				nameof(FoldSteal),
				nameof(StealFromCo),
				nameof(StealFromBtn),
				nameof(SbFoldSteal),
				nameof(BbFoldSteal),
				nameof(BtnFold3Bet),
				nameof(FoldPfAfterR),
				nameof(CbetFlop),
				nameof(RaiseFCBet),
				nameof(Call3Bet),
				nameof(Fold3Bet),
				nameof(Fold4Bet),
				nameof(Fold5Bet),
				nameof(FoldPostF),
				nameof(CallPostF),
				nameof(RaisePostF),
				nameof(TotalAf),
				nameof(WentToSd),
				nameof(WonAtSd),
			};
			return orderOfProperties;
		}

	}

	/// <summary>
	/// Serializable, with a serialization constructor, so a saved filter can be restored. Date,
	/// game, wallet and statistic range properties come from the base filter.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.6")]
	internal class PokerTournamentStatisticsReportFilter : BasePokerTournamentStatisticsReportFilter {

		/// <summary>
		/// The selector attributes sit on the backing fields rather than the properties, tying each
		/// field to its history gamer query filter type.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
		private UploadFilterData<string> playerLogin;

		[QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
		private UploadFilterData<string> playerNickname;

		/// <summary>
		/// The mask flags allow typed, pasted or file-uploaded login lists.
		/// </summary>
		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.Text | EditMaskKeys.Ignore | EditMaskKeys.Paste | EditMaskKeys.File)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin {
			get { return playerLogin; }
			set { playerLogin = value; }
		}

		[FilterCategory]
		[DisplayText("Nickname")]
		[EditMaskString(EditMaskKeys.Text | EditMaskKeys.Ignore | EditMaskKeys.Paste | EditMaskKeys.File)]
		[UploadFilterDataText("nicknames")]
		public UploadFilterData<string> PlayerNickname {
			get { return playerNickname; }
			set { playerNickname = value; }
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		protected PokerTournamentStatisticsReportFilter(IServer server) : base(server) {

		}

		/// <summary>
		/// Forwards to the base serialization constructor. The two upload fields declared here have
		/// no extra restore logic in this class.
		/// </summary>
		protected PokerTournamentStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) {

		}

		protected PokerTournamentStatisticsReportFilter() {

		}

		/// <summary>
		/// Faces are placed into the transport first, then the two upload filters, and InitFilter
		/// runs last on the partly filled object.
		/// </summary>
		public override object GetTransport() {
			var filter = new TPokerTournamentStatisticsFilter {
				faces = TLConverter.PrepareNetworkNamesArray(Face)
			};

			// Each call writes into two transport fields by ref, a filter GUID and a value field,
			// taken from one UploadFilterData.
			SetUploadFilterData(PlayerNickname, ref filter.nicknameFilterGuid, ref filter.nickname);
			SetUploadFilterData(PlayerLogin, ref filter.playerLoginFilterGuid, ref filter.playerLogin);

			// InitFilter receives the transport after the face and player fields are set, so it
			// fills the inherited fields on the same object.
			return InitFilter(filter);
		}

		/// <summary>
		/// Filter order mixes base-class properties such as dates, wallets and ranges with the
		/// Face, PlayerLogin and PlayerNickname properties declared here.
		/// </summary>
		public override string[] GetOrderProperties() {
			string[] orderOfProperties = {
				nameof(StartDate),
				nameof(EndDate),
				nameof(Face),
				nameof(PlayerLogin),
				nameof(PlayerNickname),
				nameof(TourneyTypes),
				nameof(Games),
				nameof(BuyInCost),
				nameof(Wallets),
				nameof(Seats),
				nameof(TournamentAttributes),
				nameof(HandAttributes),
				nameof(Tags),
				nameof(Tournaments),
				nameof(Net),
				nameof(Roi),
				nameof(Hands),
				nameof(Vpip),
				nameof(Pfr),
				nameof(ThreeBetPf),
				nameof(AttSteal),
				nameof(FoldSteal),
				nameof(StealFromCo),
				nameof(StealFromBtn),
				nameof(SbFoldSteal),
				nameof(BbFoldSteal),
				nameof(BtnFold3Bet),
				nameof(FoldPfAfterR),
				nameof(Cbet),
				nameof(RaiseFcBet),
				nameof(Call3Bet),
				nameof(Fold3Bet),
				nameof(Fold4Bet),
				nameof(Fold5Bet),
				nameof(FoldPostF),
				nameof(CallPostF),
				nameof(RaisePostF),
				nameof(TotalAf),
				nameof(WentToSd),
				nameof(WonAtSd),
			};
			return orderOfProperties;
		}
	}

	/// <summary>
	/// Binds extra display behaviour to report properties through lambda selectors instead of
	/// attributes.
	/// </summary>
	internal class
		PokerTournamentStatisticsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<
			PokerTournamentStatisticsReport> {
		public override void Configure() {
			// A sign-based colour formatter is attached for Money values, and the Decimal variant
			// for ROI on the next line.
			WithProperty(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.AmountWon).HasColorFormatter<MoneySingColorFormatter>();
			WithProperty(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.Roi).HasColorFormatter<DecimalSingColorFormatter>();
		}
	}
}
