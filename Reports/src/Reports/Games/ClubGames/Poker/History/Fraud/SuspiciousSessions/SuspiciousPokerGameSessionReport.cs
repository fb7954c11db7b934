/*
 * Turns one suspicious poker session transport record into a read-only report row. The protected
 * constructor converts each transport field once: it resolves the game caption and wallet through
 * SessionData, and maps table attribute IDs through a server dictionary. Hero and winner details
 * are filled only when that gamer is present, and each gamer's info object is given the other
 * gamer as well. Nested attribute classes group the columns into five ordered categories, and
 * GetOrderProperties fixes the column order. The Hands value carries a link flag that the
 * hand-history action reads.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;

[ClassVersion("1.3")]
internal class SuspiciousPokerGameSessionReport : BLReportBase
{
    protected SuspiciousPokerGameSessionReport(TSuspiciousPokerGameSession transport, IServer server)
        : base(transport, server)
    {
        // The displayed session ID is the short string form of the base Guid, the same Guid the
        // hand-history action passes on.
        SessionIdString = base.Guid.ToShortString();

        StartDate = TLConverterBase.GetDateTime(transport.startDate);

        FinishDate = TLConverterBase.GetDateTime(transport.finishDate);

        ElapsedTime = TLConverter.GetTimeSpan(transport.elapsedTime);

        MaxPlayers = transport.maxPlayers;

        // The transport's game name is the key into the poker games config, and the entry it
        // resolves supplies both the caption and the wallet.
        var game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];

        Game = game.Caption;

        // WalletId and Currency both come from the wallet configured for the game, not from the
        // transport.
        var walletType = SessionData.GetWalletType(game.Wallet);

        WalletId = walletType.Guid;

        Currency = walletType.ShortName;

        Stakes = TLConverter.GetDecimalRange(transport.lowStake, transport.highStake);

        TableName = transport.tableName;

        Seats = transport.seats;

        TableAttributes = GetTableAttributes(transport.tableAttributes);

        // When the transport has no tags, the null-conditional yields null, so BLStrings receives
        // null in that case.
        Tags = new BLStrings(transport.tableTags?.ToList());

        var heroGamer = transport.hero;

        var winnerGamer = transport.winner;

        // Without a hero, HeroNickname and HeroPlayerGroups stay null and HeroRegistrationDate
        // stays default(DateTime), because these get-only properties can be set only in this
        // constructor.
        if (heroGamer != null)
        {
            // The hero info takes the winner as its second argument, and the winner block below
            // swaps the order, so each gamer's info is built with the other gamer.
            var heroPartialInfo = new SuspiciousPokerGameSessionGamerInfo(heroGamer, winnerGamer, server);

            HeroNickname = heroPartialInfo.NickName;

            HeroRegistrationDate = heroPartialInfo.RegistrationDate;

            HeroPlayerGroups = heroPartialInfo.PlayerGroups;
        }

        if (winnerGamer != null)
        {
            var winnerPartialInfo = new SuspiciousPokerGameSessionGamerInfo(winnerGamer, heroGamer, server);

            // The winner's nickname text depends on winnersCount and is produced by the gamer info
            // helper. The link then wraps the gamer, that text and the note icon value.
            var winnerNickname = winnerPartialInfo.GetWinnerNickname(transport.winnersCount);

            WinnerNickname = new PlayerNotesGamerExplorerLink(winnerPartialInfo.Gamer, winnerNickname, winnerPartialInfo.PlayerNoteIconValue);
            
            WinnerRegistrationDate = winnerPartialInfo.RegistrationDate;

            WinnerPlayerGroups = winnerPartialInfo.PlayerGroups;
        }

        var hands = transport.hands;

        // The link flag is hands > 0, so a session with 0 hands gets false.
        // ViewSuspiciousPokerGameSessionHandHistoryAction.CheckState reads Hands.Showlink to
        // decide whether it is enabled.
        Hands = new NumericLinkValue(hands, hands > 0);

        BuyIn = TLConverter.GetMoney(transport.buyIn, false);

        Payout = TLConverter.GetMoney(transport.payout, false);

        Loss = TLConverter.GetMoney(transport.loss, false);

        LossPercent = TLConverter.GetDecimal(transport.lossPercent);

        Rake = TLConverter.GetMoney(transport.rake, false);

        RakedHands = TLConverter.GetDecimal(transport.rakedHands);

        Vpip = TLConverter.GetDecimal(transport.vpip);

        Pfr = TLConverter.GetDecimal(transport.pfr);

        FoldPfAfterR = TLConverter.GetDecimal(transport.foldAfterR);

        // The graph points are copied into an array for the sparkline, and a null graph leaves
        // Graph null.
        Graph = transport.graph?.ToArray();

        Won = TLConverter.GetMoney(transport.won, false);

        WonPercent = TLConverter.GetDecimal(transport.wonPercent);

        TableId = TLConverterBase.GetBaseGUID(transport.tableId);

        TableSettingId = TLConverterBase.GetBaseGUID(transport.tableSettingsId);

        IsTableSettingActive = transport.tableSettingActive;
    }

    /// <summary>
    /// The parameterless constructor leaves every property at its default, because only the
    /// transport constructor populates the row.
    /// </summary>
    protected SuspiciousPokerGameSessionReport() { }

    /// <summary>
    /// Converts each transport GUID to BLBaseGUID and maps it through the short-names dictionary,
    /// keeping the input order. For example, two IDs give two short names, while a null array gives
    /// an empty list rather than null.
    /// </summary>
    private IReadOnlyList<string> GetTableAttributes(TGuid[] tTableAttributes)
    {
        var tableAttributesIds = tTableAttributes?.Select(TLConverterBase.GetBaseGUID).ToList() ?? new List<BLBaseGUID>();

        var dictionary = ServerDictionaries.GetDictionary("DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES");

        return tableAttributesIds.Select(attribute => dictionary[attribute]).ToList();
    }

    /// <summary>
    /// Hides the base ServerName with new so the property can carry this report's category and
    /// display text.
    /// </summary>
    [GeneralCategory]
    [DisplayText("Server")]
    public new string ServerName => base.ServerName;

    [GeneralCategory]
    [DisplayText("Session ID")]
    public string SessionIdString { get; }

    [GeneralCategory]
    [DisplayText("Start date")]
    [DisplayFormatString("g")]
    public DateTime StartDate { get; }

    [GeneralCategory]
    [DisplayText("Finish date")]
    [DisplayFormatString("g")]
    public DateTime FinishDate { get; }

    [GeneralCategory]
    [DisplayText("Elapsed time")]
    public TimeSpan ElapsedTime { get; }

    [GeneralCategory]
    [DisplayText("Max players")]
    public int MaxPlayers { get; }

    [TableCategory]
    [DisplayText("Game")]
    public string Game { get; }

    [TableCategory]
    [DisplayText("Stakes")]
    public BLDecimalRange Stakes { get; }

    [TableCategory]
    [DisplayText("Table name")]
    public string TableName { get; }

    [TableCategory]
    [DisplayText("Currency")]
    public string Currency { get; }

    [TableCategory]
    [DisplayText("Seats")]
    public int Seats { get; }

    [TableCategory]
    [DisplayText("Table attributes")]
    public IReadOnlyList<string> TableAttributes { get; }

    [TableCategory]
    [DisplayText("Tags")]
    [Feature(FeatureKeys.TAGS)]
    public BLStrings Tags { get; }

    [HeroCategory]
    [DisplayText("Nickname")]
    [ShowLinkButton]
    public PlayerNotesGamerExplorerLink HeroNickname { get; }

    [HeroCategory]
    [DisplayText("Reg. Date")]
    [DisplayFormatString("g")]
    public DateTime HeroRegistrationDate { get; }

    [HeroCategory]
    [DisplayText("Groups")]
    public BLPlayerGroupsInfo HeroPlayerGroups { get; }

    [HeroStatsCategory]
    [DisplayText("Hands")]
    [ShowLinkButton("Hands")]
    [Summary(SummaryType.Sum)]
    public NumericLinkValue Hands { get; }

    [HeroStatsCategory]
    [DisplayText("Buy-in")]
    public Money BuyIn { get; }

    [HeroStatsCategory]
    [DisplayText("Payout")]
    public Money Payout { get; }

    [HeroStatsCategory]
    [DisplayText("Loss")]
    public Money Loss { get; }

    [HeroStatsCategory]
    [DisplayText("Loss, %")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal LossPercent { get; }

    [HeroStatsCategory]
    [DisplayText("Rake")]
    public Money Rake { get; }

    [HeroStatsCategory]
    [DisplayText("Raked hands, %")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal RakedHands { get; }

    [HeroStatsCategory]
    [DisplayText("VPIP")]
    [DescriptionText("Voluntary put $ in pot")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Vpip { get; }

    [HeroStatsCategory]
    [DisplayText("PFR")]
    [DescriptionText("Preflop raise")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Pfr { get; }

    [HeroStatsCategory]
    [DisplayText("Fold PF after R")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal FoldPfAfterR { get; }

    [HeroStatsCategory]
    [DisplayText("Graph")]
    public double[] Graph { get; }

    [WinnerCategory]
    [DisplayText("Nickname")]
    [ShowLinkButton]
    public PlayerNotesGamerExplorerLink WinnerNickname { get; }

    [WinnerCategory]
    [DisplayText("Reg. date")]
    [DisplayFormatString("g")]
    public DateTime WinnerRegistrationDate { get; }

    [WinnerCategory]
    [DisplayText("Groups")]
    public BLPlayerGroupsInfo WinnerPlayerGroups { get; }

    [WinnerCategory]
    [DisplayText("Won")]
    public Money Won { get; }

    [WinnerCategory]
    [DisplayText("Won, %")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal WonPercent { get; }

    /// <summary>
    /// These identifiers and the flag below have no display attributes and are not in
    /// GetOrderProperties, so they are not ordered columns of the row.
    /// </summary>
    public BLBaseGUID WalletId { get; }

    public BLBaseGUID TableId { get; }

    public BLBaseGUID TableSettingId { get; }

    public bool IsTableSettingActive { get; }

    #region Common methods

    /// <summary>
    /// Explorer actions default to the HeroNickname link column.
    /// </summary>
    public override string DefaultExplorer { get; } = nameof(HeroNickname);

    public override string GetCaption()
    {
        return "Suspicious sessions";
    }

    /// <summary>
    /// Columns follow the category sequence from General through Winner. ServerName and the ID
    /// properties are not in this list.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(SessionIdString),
            nameof(StartDate),
            nameof(FinishDate),
            nameof(ElapsedTime),
            nameof(MaxPlayers),
            nameof(Game),
            nameof(Stakes),
            nameof(TableName),
            nameof(Currency),
            nameof(Seats),
            nameof(TableAttributes),
            nameof(Tags),
            nameof(HeroNickname),
            nameof(HeroRegistrationDate),
            nameof(HeroPlayerGroups),
            nameof(Hands),
            nameof(BuyIn),
            nameof(Payout),
            nameof(Loss),
            nameof(LossPercent),
            nameof(Rake),
            nameof(RakedHands),
            nameof(Vpip),
            nameof(Pfr),
            nameof(FoldPfAfterR),
            nameof(Graph),
            nameof(WinnerNickname),
            nameof(WinnerRegistrationDate),
            nameof(WinnerPlayerGroups),
            nameof(Won),
            nameof(WonPercent)
        };
    }

    #endregion

    /// <summary>
    /// Each nested category attribute pairs a caption with an order number, from 1 for General to 5
    /// for Winner, matching the sequence in GetOrderProperties.
    /// </summary>
    private class GeneralCategoryAttribute : OrderedCategoryAttribute
    {
        public GeneralCategoryAttribute() : base("General", 1) { }
    }

    private class TableCategoryAttribute : OrderedCategoryAttribute
    {
        public TableCategoryAttribute() : base("Table", 2) { }
    }

    private class HeroCategoryAttribute : OrderedCategoryAttribute
    {
        public HeroCategoryAttribute() : base("Hero", 3) { }
    }

    private class HeroStatsCategoryAttribute : OrderedCategoryAttribute
    {
        public HeroStatsCategoryAttribute() : base("Hero stats", 4) { }
    }

    private class WinnerCategoryAttribute : OrderedCategoryAttribute
    {
        public WinnerCategoryAttribute() : base("Winner", 5) { }
    }
}
