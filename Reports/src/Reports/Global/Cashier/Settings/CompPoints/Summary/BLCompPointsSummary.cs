/*
 * Builds the read-only Comp Points Summary report row from a TCompPointsSummary transport object.
 * The constructor converts each transport amount into a Money value once, and the properties only
 * hand those values back, so the object does not change after construction. Attributes on the
 * properties drive presentation: splitter properties carry section headings, OrderedCategory
 * places each amount under the end-of-period or for-the-period heading, DisplayText gives its
 * label, ShowLinkButton marks amounts that carry the BALANCE_LINK button and Feature ties an
 * amount to a feature key. GetOrderProperties fixes the display order by property name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Summary
{
    using BizLogic;
    using BaseUI;
    using Base;
    using Registrators;
    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using TransportLayer;

    /// <summary>
    /// Derives from BLReportBase, which receives the transport and server in the first constructor;
    /// this class adds only the converted amounts and their display metadata.
    /// </summary>
    [ClassVersion("1.16")]
    internal class BLCompPointsSummary : BLReportBase
    {
        /// <summary>
        /// Backing fields for the amounts are readonly, so they are assigned only in the transport
        /// constructor and stay at their default values when the parameterless constructor is used.
        /// </summary>
        private readonly Money adjustments;
        private readonly Money casinoGames;
        private readonly Money houseBalance;
        private readonly Money pokerGames;
        private readonly Money pokerSitNGos;
        private readonly Money pokerRegularTournaments;
        private readonly Money totalConverted;
        private readonly Money remoteCasinoGames;
        private readonly Money remoteClubGames;
        private readonly Money pokerLiveTournaments;
        private readonly Money transfers;
        private readonly Money rummyGames;
        private readonly Money rummyLiveTournaments;
        private readonly Money rummyRegularTournaments;
        private readonly Money rummySitNGos;
        private readonly Money chinesePokerGames;
        private readonly Money windfalls;
        private readonly Money chinesePokerRegularTournaments;
        private readonly Money chinesePokerSitNGos;
        private readonly Money chinesePokerWindfall;

        /// <summary>
        /// Protected, so only derived classes call it directly. Every amount goes through
        /// TLConverter.GetMoney with the same second argument, false. Adding an amount takes a
        /// transport field, a conversion line here, a property, and an entry in GetOrderProperties
        /// so that it has a place in the order.
        /// </summary>
        protected BLCompPointsSummary(TCompPointsSummary transport, IServer server)
            : base(transport, server)
        {
            this.adjustments = TLConverter.GetMoney(transport.adjustments, false);
            this.casinoGames = TLConverter.GetMoney(transport.casinoGames, false);
            this.houseBalance = TLConverter.GetMoney(transport.houseBalance, false);
            this.pokerGames = TLConverter.GetMoney(transport.pokerGames, false);
            this.pokerSitNGos = TLConverter.GetMoney(transport.pokerSitNGos, false);
            this.pokerRegularTournaments = TLConverter.GetMoney(transport.pokerRegularTournaments, false);
            this.totalConverted = TLConverter.GetMoney(transport.totalConverted, false);
            // The remote transfers total is the one amount stored through an auto-property with a
            // private setter rather than a readonly field. The property is spelled
            // TotalRemoteTransers, and GetOrderProperties must use that same spelling.
            this.TotalRemoteTransers = TLConverter.GetMoney(transport.totalRemoteTransfers, false);
            this.remoteCasinoGames = TLConverter.GetMoney(transport.remoteCasinoGames, false);
            this.remoteClubGames = TLConverter.GetMoney(transport.remoteClubGames, false);
            this.pokerLiveTournaments = TLConverter.GetMoney(transport.pokerLiveTournaments, false);
            this.transfers = TLConverter.GetMoney(transport.transfers, false);
            this.rummyGames = TLConverter.GetMoney(transport.rummyGames, false);
            this.rummyLiveTournaments = TLConverter.GetMoney(transport.rummyLiveTournaments, false);
            this.rummyRegularTournaments = TLConverter.GetMoney(transport.rummyRegularTournaments, false);
            this.rummySitNGos = TLConverter.GetMoney(transport.rummySitNGos, false);
            this.chinesePokerGames = TLConverter.GetMoney(transport.chinesePokerGames, false);
            this.windfalls = TLConverter.GetMoney(transport.windfalls, false);
            this.chinesePokerRegularTournaments = TLConverter.GetMoney(transport.chinesePokerRegularTournaments, false);
            this.chinesePokerSitNGos = TLConverter.GetMoney(transport.chinesePokerSitNGos, false);
            this.chinesePokerWindfall = TLConverter.GetMoney(transport.chinesePokerWindfall, false);
        }

        /// <summary>
        /// Leaves every amount at its default value; only derived classes can call it.
        /// </summary>
        protected BLCompPointsSummary()
        {
        }

        /// <summary>
        /// Splitter properties carry no data and always return an empty string. SplitterField marks
        /// them as separators, and the ones with text use the same heading string as the
        /// OrderedCategory attributes of the amounts listed under them.
        /// </summary>
        [SplitterField]
        public string Splitter0
        {
            get { return string.Empty; }
        }

        [SplitterField("House data by the end of the period")]
        public string Splitter1
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The only amount in category 1, the end-of-period section; every other amount is in
        /// category 2.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1)]
        [DisplayText("House comp points balance")]
        public Money HouseBalance
        {
            get { return this.houseBalance; }
        }

        [SplitterField]
        public string Splitter2
        {
            get { return string.Empty; }
        }

        [SplitterField("House data for the period")]
        public string Splitter3
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Each game amount is gated by a Feature key, and amounts with the same key share that
        /// gate. For example, PokerRegularTournaments and PokerSitNGos both use POKER_TOURNAMENTS.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public Money PokerGames
        {
            get { return this.pokerGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public Money PokerRegularTournaments
        {
            get { return this.pokerRegularTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker sit'n'gos")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public Money PokerSitNGos
        {
            get { return this.pokerSitNGos; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from casino games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CASINO_BASE)]
        public Money CasinoGames
        {
            get { return this.casinoGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from remote casino games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.REMOTE_CASINO_GAMES)]
        public Money RemoteCasinoGames
        {
            get { return this.remoteCasinoGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from remote club games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.REMOTE_CLUB_GAMES)]
        public Money RemoteClubGames
        {
            get { return this.remoteClubGames; }
        }

        /// <summary>
        /// Adjustments and TotalConverted, like HouseBalance, carry no Feature attribute, unlike
        /// the game-specific amounts.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points adjustments")]
        [ShowLinkButton("BALANCE_LINK")]
        public Money Adjustments
        {
            get { return this.adjustments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total converted comp points")]
        [ShowLinkButton("BALANCE_LINK")]
        public Money TotalConverted
        {
            get { return this.totalConverted; }
        }

        /// <summary>
        /// Has no ShowLinkButton, so it does not get the BALANCE_LINK button. The same holds for
        /// Transfers and the three rummy tournament amounts.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points remote transfers")]
        [Feature(FeatureKeys.REMOTE_BALANCE_INTEGRATION)]
        public Money TotalRemoteTransers
        {
            get;
            private set;
        }

        /// <summary>
        /// Declared between the period amounts, but GetOrderProperties places it last.
        /// </summary>
        [SplitterField]
        public string Splitter4
        {
            get { return string.Empty; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker live tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_LIVE_TOURNAMENTS)]
        public Money PokerLiveTournaments
        {
            get { return this.pokerLiveTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points transfers")]
        [Feature(FeatureKeys.CP_SHOP_INTEGRATION)]
        public Money Transfers
        {
            get { return this.transfers; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from rummy games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.RUMMY_RING_GAMES)]
        public Money RummyGames
        {
            get { return this.rummyGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
        public Money ChinesePokerGames
        {
            get { return this.chinesePokerGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from rummy live tournaments")]
        [Feature(FeatureKeys.RUMMY_TOURNAMENTS)]
        public Money RummyLiveTournaments
        {
            get { return this.rummyLiveTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from rummy tournaments")]
        [Feature(FeatureKeys.RUMMY_TOURNAMENTS)]
        public Money RummyRegularTournaments
        {
            get { return this.rummyRegularTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from rummy sit'n'gos")]
        [Feature(FeatureKeys.RUMMY_TOURNAMENTS)]
        public Money RummySitNGos
        {
            get { return this.rummySitNGos; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker windfall")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.WINDFALL)]
        public Money Windfalls
        {
            get { return this.windfalls; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerRegularTournaments
        {
            get { return this.chinesePokerRegularTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker sit'n'gos")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerSitNGos
        {
            get { return this.chinesePokerSitNGos; }
        }

        /// <summary>
        /// Gated by CHINESE_POKER_TOURNAMENTS, the same key as the chinese poker tournament and
        /// sit'n'go amounts, not by the WINDFALL key used by Windfalls.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker windfall")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerWindfall
        {
            get { return this.chinesePokerWindfall; }
        }

        public override string GetCaption()
        {
            return "Comp Points Summary";
        }

        /// <summary>
        /// Returns property names as plain strings, so renaming a property means renaming it here
        /// too. The order differs from declaration order. For example, Windfalls comes third among
        /// the period amounts, after PokerGames and PokerSitNGos, although it is declared after the
        /// rummy amounts.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Splitter0", "Splitter1", "HouseBalance", "Splitter2", "Splitter3", "PokerGames", "PokerSitNGos",
                "Windfalls", "PokerRegularTournaments", "PokerLiveTournaments", "RummyGames", "ChinesePokerGames",
                "ChinesePokerSitNGos", "ChinesePokerWindfall", "ChinesePokerRegularTournaments", "RummyRegularTournaments",
                "RummySitNGos", "CasinoGames", "RemoteClubGames", "RemoteCasinoGames", "Adjustments",
                "Transfers", "TotalConverted", "TotalRemoteTransers","Splitter4"
            };
        }
    }
}
