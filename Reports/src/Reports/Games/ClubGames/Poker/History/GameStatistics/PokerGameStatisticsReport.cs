/*
 * Turns one transport statistics row for a player at a poker game into a read-only report row for
 * the grid. The constructor reads the transport once: it converts money and decimal values, looks
 * up the game in the session's poker game configuration and its wallet type, and resolves the
 * player. It then builds link values for the hands, player and by-position cells. The attributes
 * on each property set the column header, tooltip, percentage mask, summary and link button.
 * GetOrderProperties sets the column order, and GetCaption gives the report title.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{
    using System;

    using TransportLayer;

    using BizLogic;

    using Com.Torsatra.ServiceManager.BaseUI;

    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.Games;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
    using BaseUI.Property;
    using Com.Torsatra.ServiceManager.Reports.Base.Property;
    using Reports.Common;
    #nullable enable

    [ClassVersion("1.7")]
    class PokerGameStatisticsReport : BLReportBase
    {
        /// <summary>
        /// Fills every property from the transport, so each getter later just returns a stored
        /// value.
        /// </summary>
        protected PokerGameStatisticsReport(TPokerGameStatistics transport, IServer server)
            : base(transport, server)
        {
            // The false argument to GetMoney is passed as is; its meaning lives in TLConverter.
            AmountWon = TLConverter.GetMoney(transport.amountWon, false);
            Bb100 = TLConverter.GetDecimal(transport.bb100);
            // The game name from the transport must be a key in PokerGamesDictionary, and that
            // entry must be a BLPokerGame, or the explicit cast throws InvalidCastException. The
            // game object is used again below for the wallet and the stakes.
            BLPokerGame game = (BLPokerGame)SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
            // Caption is the shown text, and Name is kept apart in GameName as the game's key.
            Game = game.Caption;
            GameName = game.Name;
            // The currency and wallet id come from the game's wallet type, not from the transport,
            // so every row for the same game shares them.
            BLWalletType wallet = SessionData.GetWalletType(game.Wallet);
            Currency = wallet.ShortName;
            WalletId = wallet.Guid;
            // The gamer may come back null, as the nullable type shows.
            BLGamer? gamer = TLConverter.GetGamer(transport.gamer, server);
            // With no gamer, PlayerLoginLink, PlayerNickname and PlayerId keep their default
            // values, so the player cells of that row stay empty.
            if (gamer != null)
            {
                PlayerLoginLink = new GamerExplorerLink(gamer);
                PlayerNickname = UserHelper.GetNickName(gamer);
                PlayerId = gamer.UserId;
            }
            Seats = transport.seats;
            int hands = transport.hands;
            // The second argument is true only for a nonzero count, so for example 0 hands gives
            // false and 12 hands gives true. The cell still shows the raw count, and the Sum
            // summary adds these counts over all rows.
            Hands = new NumericLinkValue(hands, hands != 0);
            // The stakes object gets the game and server along with the low and high stakes and
            // the ante, so it can build its own display. The last argument is passed as null.
            Stakes = new PokerStakesAnte(transport.lowStake, transport.highStake, transport.ante, game, server, null);
            // Each statistic below is converted from its transport field in the same way, one
            // field to one property, and then shown with the percentage mask given on its
            // property.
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
            // Unlike the other statistics, HandsWon is copied as a raw integer so that its Sum
            // summary adds whole counts.
            HandsWon = transport.handsWon;
            HandsWonPercent = TLConverter.GetDecimal(transport.handsWonPercent);
            RaiseFcBet = TLConverter.GetDecimal(transport.raiseFCBet);
            RaisePostF = TLConverter.GetDecimal(transport.raisePostF);
            ThreeBetPf = TLConverter.GetDecimal(transport.threeBetPF);
            CbetFlop = TLConverter.GetDecimal(transport.cbetFlop);
            TotalAf = TLConverter.GetDecimal(transport.totalAF);
            BbFoldSteal = TLConverter.GetDecimal(transport.bbFoldSteal);
            BtnFold3Bet = TLConverter.GetDecimal(transport.btnFold3Bet);
            Fold4Bet = TLConverter.GetDecimal(transport.fold4Bet);
            Fold5Bet = TLConverter.GetDecimal(transport.fold5Bet);
            SbFoldSteal = TLConverter.GetDecimal(transport.sbFoldSteal);
            StealFromBtn = TLConverter.GetDecimal(transport.stealFromBtn);
            StealFromCo = TLConverter.GetDecimal(transport.stealFromCO);
            // Every row gets the same enabled "details" link; which report it opens is set by the
            // key on ByPositionLink's ShowLinkButton attribute.
            ByPositionLink = new LinkValue("details", true);
        }

        /// <summary>
        /// Creates an instance whose get-only properties all keep their default values.
        /// </summary>
        protected PokerGameStatisticsReport()
        {
        }

        [CommonCategory]
        [DisplayText("Net")]
        public Money AmountWon { get; }

        [CommonCategory]
        [DisplayText("BB/100")]
        [DescriptionText("Won big blinds per 100 hands")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Bb100 { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public String Game { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public String Currency { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public GamerExplorerLink? PlayerLoginLink { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public String PlayerNickname { get; }

        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte Stakes { get; }

        [CommonCategory]
        [DisplayText("PFR")]
        [DescriptionText("Preflop raise")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Pfr { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public Int32 Seats { get; }

        [CommonCategory]
        [DisplayText("Hands")]
        [ShowLinkButton("POKER_GAME_STATISTICS_HAND_HISTORY_REPORT_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Hands { get; }

        [CommonCategory]
        [DisplayText("VPIP")]
        [DescriptionText("Voluntary put $ in pot")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Vpip { get; }

        [CommonCategory]
        [DisplayText("WTSD")]
        [DescriptionText("Went to showdown")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal WentToSd { get; }

        [CommonCategory]
        [DisplayText("WSD")]
        [DescriptionText("Won at showdown")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal WonAtSd { get; }

        [CommonCategory]
        [DisplayText("Att to steal")]
        [DescriptionText("Attempt to steal SB/BB")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal AttSteal { get; }

        [CommonCategory]
        [DisplayText("Call 3Bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Call3Bet { get; }

        [CommonCategory]
        [DisplayText("Calls post-flop")]
        [DescriptionText("Call total")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal CallPostF { get; }

        [CommonCategory]
        [DisplayText("Fold to 3Bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Fold3Bet { get; }

        [CommonCategory]
        [DisplayText("Fold PF after R")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal FoldPfAfterR { get; }

        [CommonCategory]
        [DisplayText("Folds post-flop")]
        [DescriptionText("Fold total")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal FoldPostF { get; }

        [CommonCategory]
        [DisplayText("Fold to steal")]
        [DescriptionText("Fold SB/BB to steal")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal FoldSteal { get; }

        [CommonCategory]
        [DisplayText("Hands won")]
        [Summary(SummaryType.Sum)]
        public Int32 HandsWon { get; }

        [CommonCategory]
        [DisplayText("Hands won %")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal HandsWonPercent { get; }

        [CommonCategory]
        [DisplayText("Raise F Cbet")]
        [DescriptionText("Raised flop continuation bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal RaiseFcBet { get; }

        [CommonCategory]
        [DisplayText("Raises post-flop")]
        [DescriptionText("Raises total")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal RaisePostF { get; }

        [CommonCategory]
        [DisplayText("3Bet PF")]
        [DescriptionText("3bet preflop")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal ThreeBetPf { get; }

        [CommonCategory]
        [DisplayText("Cbet Flop")]
        [DescriptionText("Continuation bet flop")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal CbetFlop { get; }

        [CommonCategory]
        [DisplayText("Total AF")]
        [DescriptionText("Total aggression factor")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal TotalAf { get; }

        [CommonCategory]
        [DisplayText("BB fold to steal")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal BbFoldSteal { get; }

        [CommonCategory]
        [DisplayText("BTN fold to 3bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal BtnFold3Bet { get; }

        [CommonCategory]
        [DisplayText("Fold to 4Bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Fold4Bet { get; }

        [CommonCategory]
        [DisplayText("Fold to 5Bet")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal Fold5Bet { get; }

        [CommonCategory]
        [DisplayText("SB fold to steal")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal SbFoldSteal { get; }

        [CommonCategory]
        [DisplayText("Steal from BTN")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal StealFromBtn { get; }

        [CommonCategory]
        [DisplayText("Steal from CO")]
        [EditMaskString(EditMaskKeys.Percentage)]
        public decimal StealFromCo { get; }

        [CommonCategory]
        [DisplayText("By position")]
        [ShowLinkButton("POKER_TABLE_STATISTICS_BY_POSITION_REPORT_LINK")]
        public LinkValue ByPositionLink { get; }

        /// <summary>
        /// PlayerId, GameName and WalletId have no display attributes, unlike the properties above.
        /// They hold the identifiers behind the player, game and currency cells.
        /// </summary>
        public BLBaseGUID PlayerId { get; }

        public string GameName { get; }
        public BLBaseGUID WalletId { get; }

        public override string GetCaption()
        {
            // Fixed title; it does not depend on the row's data.
            return "Table statistics by stake";
        }
        public override string[] GetOrderProperties()
        {
            // Column order for the grid. The identity and stake columns come first, then the
            // counts and results, then the preflop and postflop statistics. Every name must match
            // a property of this class; nameof lets the compiler check this.
            return new string[]
            {
                nameof(PlayerLoginLink),
                nameof(PlayerNickname),
                nameof(Game),
                nameof(Stakes),
                nameof(Currency),
                nameof(Seats),
                nameof(Hands),
                nameof(AmountWon),
                nameof(Bb100),
                nameof(HandsWon),
                nameof(HandsWonPercent),
                nameof(ByPositionLink),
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
                nameof(WonAtSd)
            };
        }

    }
}
