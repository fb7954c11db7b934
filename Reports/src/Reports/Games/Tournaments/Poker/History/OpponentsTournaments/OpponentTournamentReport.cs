/*
 * Builds one report row from a transport record describing a tournament that two players shared,
 * and sorts its displayed values into tournament, hero and opponent groups whose category
 * attributes carry the order values 6, 7 and 8. The transport constructor runs the base
 * constructor first. It then turns ids, dates and dictionary keys into display values through the
 * server and session data, and picks an explorer link by tourney type. Both players' transports go
 * through the same converter, so the two groups are filled by one rule. GetOrderProperties fixes
 * the column sequence, and GetCaption gives the report title.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    /// <summary>
    /// One row per tournament in which the hero and the opponent both played, with a column group
    /// for each side.
    /// </summary>
    [ClassVersion("1.0")]
    class OpponentTournamentReport : BLReportBase
    {
        /// <summary>
        /// Passes the group caption and 6 to OrderedCategoryAttribute; the hero and opponent groups
        /// pass 7 and 8, so the three groups carry increasing order values.
        /// </summary>
        class TournamentInfoCategoryAttribute : OrderedCategoryAttribute
        {
            public TournamentInfoCategoryAttribute()
                : base("Tournament information", 6)
            { }
        }

        class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroCategoryAttribute()
                : base("Hero", 7)
            { }
        }

        class OpponentCategoryAttribute : OrderedCategoryAttribute
        {
            public OpponentCategoryAttribute()
                : base("Opponent", 8)
            { }
        }


        /// <summary>
        /// Computed from TournamentId on every read, so it shows the Guid stored by the transport
        /// constructor in short form instead of the raw BLBaseGUID.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Tournament ID")]
        public string TournamentIdString => BLHelper.GuidToShortString(TournamentId);

        /// <summary>
        /// Computed from SettingId on every read, in the same short form as the tournament id.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Setting ID")]
        public string SettingIdString => BLHelper.GuidToShortString(SettingId);

        [TournamentInfoCategory]
        [DisplayText("Start date")]
        public DateTime StartDate { get; }

        [TournamentInfoCategory]
        [DisplayText("Finish date")]
        public DateTime FinishDate { get; }

        [TournamentInfoCategory]
        [DisplayText("Type")]
        public string TourneyType { get; }

        /// <summary>
        /// The link is built from the base Guid and TournamentName, and all three link kinds
        /// receive true as the third argument.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Name")]
        [ShowLinkButton]
        public ExplorerLink TournamentNameLink { get; }

        /// <summary>
        /// Copied from transport.seriesName without any lookup.
        /// </summary>
        [TournamentInfoCategory]
        public string Series { get; }

        /// <summary>
        /// The caption of the single games-config entry whose Guid equals the transport's game id.
        /// </summary>
        [TournamentInfoCategory]
        public string Game { get; }

        /// <summary>
        /// A comma-separated string of the dictionary values looked up for each key in
        /// transport.attributes under DYID_TOURNAMENT_ATTRIBUTES.
        /// </summary>
        [TournamentInfoCategory]
        public string Attributes { get; }

        /// <summary>
        /// Besides its category, this column is marked with FeatureKeys.TAGS.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [TournamentInfoCategory]
        public int Players { get; }

        [TournamentInfoCategory]
        public int Entries { get; }

        [TournamentInfoCategory]
        public string Status { get; }

        /// <summary>
        /// Derived from WalletId through session data rather than read from the transport directly.
        /// </summary>
        [TournamentInfoCategory]
        public string Currency { get; }

        [TournamentInfoCategory]
        public Money Overlay { get; }

        /// <summary>
        /// HeroHands and OpponentHands always hold the same transport value.
        /// </summary>
        [HeroCategory]
        [DisplayText("Hands with Opp.")]
        public long HeroHands { get; }

        [HeroCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink HeroLogin { get; }

        [HeroCategory]
        [DisplayText("Nickname")]
        public string HeroNickname { get; }

        /// <summary>
        /// A string rather than a number because several places are joined into one value.
        /// </summary>
        [HeroCategory]
        [DisplayText("Place")]
        public string HeroPlace { get; }

        [HeroCategory]
        [DisplayText("Contribution")]
        public Money HeroContribution { get; }

        [HeroCategory]
        [DisplayText("Prize")]
        public Money HeroPrize { get; }

        /// <summary>
        /// Taken from the converter as is; it is not computed here from Prize and Contribution.
        /// </summary>
        [HeroCategory]
        [DisplayText("Net")]
        public Money HeroNet { get; }

        [HeroCategory]
        [DisplayText("Fee")]
        public Money HeroFee { get; }

        /// <summary>
        /// Status, IP address, Client and OS are the four hero fields marked MemoString. Only IP
        /// address is assembled here; the other three come from the converter as strings.
        /// </summary>
        [HeroCategory]
        [DisplayText("Status")]
        [MemoString]
        public string HeroStatus { get; }

        [HeroCategory]
        [DisplayText("IP address")]
        [MemoString]
        public string HeroIpAddress { get; }

        [HeroCategory]
        [DisplayText("Client")]
        [MemoString]
        public string HeroClient { get; }

        [HeroCategory]
        [DisplayText("OS")]
        [MemoString]
        public string HeroOs { get; }

        /// <summary>
        /// The opponent group mirrors the hero group field for field and is filled in the same way.
        /// </summary>
        [OpponentCategory]
        [DisplayText("Hands with Opp.")]
        public long OpponentHands { get; }

        [OpponentCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink OpponentLogin { get; }

        [OpponentCategory]
        [DisplayText("Nickname")]
        public string OpponentNickname { get; }

        [OpponentCategory]
        [DisplayText("Place")]
        public string OpponentPlace { get; }

        [OpponentCategory]
        [DisplayText("Contribution")]
        public Money OpponentContribution { get; }

        [OpponentCategory]
        [DisplayText("Prize")]
        public Money OpponentPrize { get; }

        [OpponentCategory]
        [DisplayText("Net")]
        public Money OpponentNet { get; }

        [OpponentCategory]
        [DisplayText("Fee")]
        public Money OpponentFee { get; }

        [OpponentCategory]
        [DisplayText("Status")]
        [MemoString]
        public string OpponentStatus { get; }

        [OpponentCategory]
        [DisplayText("IP address")]
        [MemoString]
        public string OpponentIpAddress { get; }

        [OpponentCategory]
        [DisplayText("Client")]
        [MemoString]
        public string OpponentClient { get; }

        [OpponentCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OpponentOs { get; }

        /// <summary>
        /// These properties carry no display attributes, so they are kept for links and actions
        /// rather than shown as columns.
        /// </summary>
        public BLBaseGUID TournamentId { get; }
        /// <summary>
        /// Converted from transport.settingId.
        /// </summary>
        public BLBaseGUID SettingId { get; }
        /// <summary>
        /// Chooses the link kind in the constructor, while TourneyType holds the dictionary text
        /// for the same key.
        /// </summary>
        public BLBaseGUID TourneyTypeId { get; }
        /// <summary>
        /// The raw name, also used as the text of TournamentNameLink.
        /// </summary>
        public string TournamentName { get; }
        /// <summary>
        /// Must be set before Currency, which is looked up from it.
        /// </summary>
        public BLBaseGUID WalletId { get; }
        /// <summary>
        /// Both player ids come from the converter results, not straight from the transport.
        /// </summary>
        public BLBaseGUID HeroId { get; }
        public BLBaseGUID OpponentId { get; }
        /// <summary>
        /// Taken from the same games-config entry as Game.
        /// </summary>
        public GameMetaType GameMetaType { get; }

        /// <summary>
        /// Sets none of this class's properties, so they keep their default values.
        /// </summary>
        public OpponentTournamentReport()
        { }

        /// <summary>
        /// Passes only the server to the base; like the parameterless constructor, it leaves every
        /// property of this class unset.
        /// </summary>
        public OpponentTournamentReport(IServer server)
            : base(server)
        { }

        /// <summary>
        /// Beyond the games-config rule noted below, this constructor needs transport.player and
        /// transport.opponent to be accepted by the player converter.
        /// </summary>
        public OpponentTournamentReport(TOpponentTournament transport, IServer server)
            : base(transport, server)
        {
            // The tournament id is the base entity Guid that the transport set, so it has to be
            // read after the base constructor runs.
            TournamentId = Guid;
            // Each transport id or date is converted with its own helper before it is stored.
            SettingId = transport.settingId.GetBaseGUID();
            StartDate = transport.startDate.GetDateTime();
            FinishDate = transport.finishDate.GetDateTime();
            TourneyTypeId = transport.tournamentType.GetBaseGUID();
            // Looks up the text for the tournamentType key under DYID_TOURNEY_TYPE through the
            // server, while TourneyTypeId keeps the key's Guid.
            TourneyType = TLConverter.GetDictionaryValueByKey("DYID_TOURNEY_TYPE", transport.tournamentType, server);

            TournamentName = transport.name;
            // The link type depends on the tourney type; any other type leaves TournamentNameLink
            // null, so no link is shown.
            if (TourneyTypeId.Equals(Constants.TourneyTypes.Regular))
            {
                // Guid here is the same value already stored in TournamentId.
                TournamentNameLink = new TournamentExplorerLink(Guid, TournamentName, true);
            }
            else if (TourneyTypeId.Equals(Constants.TourneyTypes.SitAndGo))
            {
                TournamentNameLink = new SitNGoExplorerLink(Guid, TournamentName, true);
            }
            else if (TourneyTypeId.Equals(Constants.TourneyTypes.Windfall))
            {
                TournamentNameLink = new PokerWindfallExplorerLink(Guid, TournamentName, true);
            }

            Series = transport.seriesName;
            // The game id is converted once and then matched against every configured game.
            var gameId = transport.game.GetBaseGUID();
            // Single throws if the game id matches no configured game, or more than one, so the
            // games config must contain it exactly once.
            var game = SessionData.GamesConfig.GamesDictionary.Values.Single(g => g.Guid.Equals(gameId));
            // Game and GameMetaType both come from the one matched entry.
            Game = game.Caption;
            GameMetaType = game.GameMetaType;
            Attributes = DictionaryUtils.GetCommaSeparatedString("DYID_TOURNAMENT_ATTRIBUTES", server, transport.attributes);
            // Null tags become an empty BLStrings built from a null array rather than failing on
            // ToArray.
            Tags = new BLStrings(transport.tournamentTags?.ToArray());
            // Players and Entries are copied unchanged as integers.
            Players = transport.players;
            Entries = transport.entries;
            Status = TLConverter.GetDictionaryValueByKey("DYID_TOURNAMENT_STATUS", transport.status, server);
            // WalletId is assigned first so that the currency lookup on the next line can use it.
            WalletId = transport.walletType.GetBaseGUID();
            Currency = SessionData.GetWalletCurrencyCode(WalletId);
            // Overlay is converted with GetMoney(false).
            Overlay = transport.overlay.GetMoney(false);

            // The braces only group the hero fields; they add no scope the code relies on.
            var hero = OpponentTournamentPlayerTransportConverter.Create(transport.player, server);
            {
                // Both sides take the same hand count, the number of hands the two played
                // together.
                HeroHands = transport.handsNumber;
                // The login link and the nickname both come from hero.Info.
                HeroLogin = new PlayerExplorerLink(hero.Info, true);
                HeroNickname = hero.Info.Nickname;
                // Places are joined with commas, so a hero with places 3 and 12 shows "3, 12".
                HeroPlace = hero.Places.ToList().GetCommaSeparatedString();
                // Contribution, prize, net and fee are copied as the converter produced them, with
                // no arithmetic here.
                HeroContribution = hero.Contribution;
                HeroPrize = hero.Prize;
                HeroNet = hero.Net;
                HeroFee = hero.Fee;
                HeroStatus = hero.Statuses;
                // IPs are shown one per line, to suit the memo column.
                HeroIpAddress = hero.Ips.Select(ip => ip.Ip).ToList().GetMultiLineString();
                HeroClient = hero.Clients;
                HeroOs = hero.OperatingSystems;
                // HeroId comes from the converted player rather than from the transport.
                HeroId = hero.Id;
            }

            // The same converter and server as the hero, so the opponent's values are derived in
            // exactly the same way.
            var opponent = OpponentTournamentPlayerTransportConverter.Create(transport.opponent, server);
            {
                // The same handsNumber as the hero, because the count is shared between the pair.
                OpponentHands = transport.handsNumber;
                OpponentLogin = new PlayerExplorerLink(opponent.Info, true);
                OpponentNickname = opponent.Info.Nickname;
                // A single place such as 1 gives just "1", with no separator.
                OpponentPlace = opponent.Places.ToList().GetCommaSeparatedString();
                OpponentContribution = opponent.Contribution;
                OpponentPrize = opponent.Prize;
                OpponentNet = opponent.Net;
                OpponentFee = opponent.Fee;
                OpponentStatus = opponent.Statuses;
                // Each IP record contributes only its Ip value, one per line.
                OpponentIpAddress = opponent.Ips.Select(ip => ip.Ip).ToList().GetMultiLineString();
                OpponentClient = opponent.Clients;
                OpponentOs = opponent.OperatingSystems;
                OpponentId = opponent.Id;
            }
        }

        /// <summary>
        /// A fixed title that does not depend on the row's data.
        /// </summary>
        public override string GetCaption()
        {
            return "Opponents' tournaments";
        }

        /// <summary>
        /// Sets the column order; a new column not listed here will not be placed in that order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // The array lists 39 names: 15 tournament, 12 hero and 12 opponent columns. It uses
            // nameof, so renaming a property without updating this array fails to compile instead
            // of dropping the column silently. The eight id, name and meta-type properties are not
            // listed.
            return new[]
            {
                nameof(TournamentIdString),
                nameof(SettingIdString),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(TourneyType),
                nameof(TournamentNameLink),
                nameof(Series),
                nameof(Game),
                nameof(Attributes),
                nameof(Tags),
                nameof(Players),
                nameof(Entries),
                nameof(Status),
                nameof(Currency),
                nameof(Overlay),

                nameof(HeroHands),
                nameof(HeroLogin),
                nameof(HeroNickname),
                nameof(HeroPlace),
                nameof(HeroContribution),
                nameof(HeroPrize),
                nameof(HeroNet),
                nameof(HeroFee),
                nameof(HeroStatus),
                nameof(HeroIpAddress),
                nameof(HeroClient),
                nameof(HeroOs),

                nameof(OpponentHands),
                nameof(OpponentLogin),
                nameof(OpponentNickname),
                nameof(OpponentPlace),
                nameof(OpponentContribution),
                nameof(OpponentPrize),
                nameof(OpponentNet),
                nameof(OpponentFee),
                nameof(OpponentStatus),
                nameof(OpponentIpAddress),
                nameof(OpponentClient),
                nameof(OpponentOs)
            };
        }
    }
}
