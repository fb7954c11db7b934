/*
 * Turns live poker tournament data from the server into read-only report rows, and builds the
 * transport filter used to query them. BLLivePokerTournament takes a poker or Chinese poker
 * settings object, or a TLivePokerTournament that also carries tournament history and visibility.
 * All three public constructors call one private constructor. That constructor resolves the
 * localized name, wallet currency, game caption, cost, tags, series, schedule and status.
 * BLLivePokerTournamentFilter holds the user's criteria, and GetTransport packs them into a
 * TLivePokerTournamentFilter. Both classes list their property names in GetOrderProperties, and
 * these must match the property names exactly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    using System;
    using System.Linq;
    using ServiceManager.BaseUI;
    using ServiceManager.BizLogic;
    using ServiceManager.General;
    using ServiceManager.Reports.Base;
    using ServiceManager.Reports.Common;
    using ServiceManager.Reports.Registrators;
    using ServiceManager.Reports.Reports.Common.CurrencyFilter;
    using ServiceManager.Reports.Reports.Common.LocalizedText;
    using ServiceManager.Reports.Reports.Games.Common.Tags;
    using ServiceManager.Reports.Reports.Games.Tournaments.Common;
    using ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
    using ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
    using ServiceManager.ReportsBase.Selectors;
    using ServiceManager.TransportLayer;

    [ClassVersion("1.16")]
    internal class BLLivePokerTournament : BLReportBase
    {
        public BLLivePokerTournament(TPokerTournamentSettings obj, IServer server)
            : this(obj, server, null, null)
        {
        }

        public BLLivePokerTournament(TChinesePokerTournamentSettings obj, IServer server)
            : this(obj, server, null, null)
        {
        }

        /// <summary>
        /// Unpacks the live tournament into its settings, its history record and its visibility
        /// flag. These are the only constructor inputs that fill the tournament-dependent
        /// properties.
        /// </summary>
        public BLLivePokerTournament(TLivePokerTournament obj, IServer server)
            : this(obj.settings, server, obj.tournament, obj.tournamentVisible)
        {
        }

        /// <summary>
        /// When tournament is null, as with the settings-only constructors, the history-derived
        /// properties keep their empty values.
        /// </summary>
        private BLLivePokerTournament(TAbstractTournamentSettings settings, IServer server, TAbstractTournamentHistory tournament = null, bool? tournamentVisible = null)
            : base(settings, server)
        {
            // An invalid object returns here with every property at its default: null strings and
            // GUIDs, TotalPlayers 0, and a default StartDate.
            if (StatusState == ObjectStatus.ISB_INVALID) //this can happen!
                return;

            TournamentVisible = tournamentVisible;
            // The comparer is built from the session languages and the default language id. The
            // caption it ranks first becomes Name. An empty captions list makes First throw.
            var languageComparer = new LocalizedTextComparer(SessionData.Languages, SessionData.Options.DefaultLanguageId);
            Name = settings.captions.GetLocalizedStrings().OrderBy(caption => caption, languageComparer).First().Value;

            // The pocket GUID becomes a wallet pocket enum. That enum, together with the game's
            // wallet, selects the currency code shown as MoneyType.
            var pocketId = new PocketTypesEnumConverter(Constants.WalletPocket).CreateEnum(settings.pocket.GetBaseGUID());
            // The dictionary indexer throws if settings.gameName is not in the games config.
            var gameType = SessionData.GamesConfig.GamesDictionary[settings.gameName];
            WalletId = gameType.Wallet;
            MoneyType = SessionData.GetPocketWalletCurrencyCode(pocketId, WalletId);

            GameType = gameType.Caption;
            TotalCost = TLConverter.GetMoney(settings.totalCost, Constants.WalletPocket);
            // With no tags, null rather than an array is passed to BLStrings.
            Tags = new BLStrings(settings.tags?.ToArray());

            SeriesName = settings.seriesName;
            StartDate = settings.liveTournamentStartDate.GetDateTime();
            SeriesId = settings.seriesId.GetBaseGUID();
            Schedule = ScheduleTransportConverter.GetSchedule(settings.shedule, server);
            LiveSettingStatus = settings.status.GetBaseGUID();

            // Only the two concrete settings types are accepted; any other transport subtype
            // throws.
            TournamentType = settings switch
            {
                TChinesePokerTournamentSettings _ => TournamentType.Chinese,
                TPokerTournamentSettings _ => TournamentType.Poker,
                var _ => throw new TorsatraException($"Unsupported transport object type: {settings.GetType()}")
            };

            // Without history, Status is looked up in the settings status dictionary. With
            // history, it comes from the tournament status dictionary, so one column can mix
            // values from both.
            Status = tournament == null ? TLConverter.GetTypesSelector("DYID_TOURNAMENT_SETTINGS_STATUS", server, settings.status)
                                        : TLConverter.GetTypesSelector("DYID_TOURNAMENT_STATUS", server, tournament.status);

            // Without history, TotalPlayers is 0 and TournamentId, LiveTournamentStatus and
            // TourneyType are null. The ?. operator skips the whole GetBaseGUID chain when
            // tournament is null.
            TotalPlayers = tournament?.registered ?? 0;
            TournamentId = tournament == null ? null : new BLGUID(tournament.guid, server);
            LiveTournamentStatus = tournament?.status.GetBaseGUID();
            TourneyType = tournament?.tourneyType.GetBaseGUID();
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected BLLivePokerTournament()
        {
        }

        [DisplayText("Name")]
        [CommonCategory]
        public string Name { get; }

        [DisplayText("Currency")]
        [CommonCategory]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string MoneyType { get; }

        [DisplayText("Game")]
        [CommonCategory]
        public string GameType { get; }

        [DisplayText("Buy-in cost")]
        [EditMaskString(EditMaskKeys.DecimalNumberWithRounding)]
        [CommonCategory]
        public Money TotalCost { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public TypesSelector Status { get; }

        [DisplayText("Tags")]
        [CommonCategory]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [DisplayText("Series name")]
        [CommonCategory]
        public string SeriesName { get; }

        [DisplayText("Tournament setting ID")]
        [CommonCategory]
        public string TournamentSettingId
        {
            // Derived from the base Guid on each read, not stored.
            get { return BLHelper.GuidToShortString(Guid); }
        }

        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        [CommonCategory]
        public DateTime StartDate { get; }

        [DisplayText("Total players")]
        [CommonCategory]
        public int TotalPlayers { get; }

        public BLBaseGUID SeriesId { get; }

        public BLBaseGUID TournamentId { get; }

        public BLBaseGUID WalletId { get; }

        /// <summary>
        /// Null when the row was built from settings only.
        /// </summary>
        public bool? TournamentVisible { get; }

        public TournamentType TournamentType { get; }

        public BLBaseSchedule Schedule { get; }

        public BLBaseGUID TourneyType { get; }

        public BLBaseGUID LiveTournamentStatus { get; }

        public BLBaseGUID LiveSettingStatus { get; }

        /// <summary>
        /// A row counts as a satellite whenever it has a series id.
        /// </summary>
        public bool IsSatelliteTournament => SeriesId != null;

        public override string GetCaption()
        {
            return "Live Tournaments";
        }

        public override string[] GetOrderProperties()
        {
            // Column order for the report: setting ID first, then date, names, money and status.
            return new[] { "TournamentSettingId", "StartDate", "Name", "SeriesName", "MoneyType", "GameType", "TotalCost", "TotalPlayers", "Status", "Tags" };
        }
    }

    /// <summary>
    /// The filter's criteria are serialized, except settingsId, which is marked NonSerialized.
    /// </summary>
    [Serializable]
    [ClassVersion("1.10")]
    [PagingAttribute]
    internal class BLLivePokerTournamentFilter : BLReportBaseFilter
    {
        private BLDecimalRange totalCost;
        private string caption;
        private string seriesName;
        private PokerChineseTournamentGamesMultiSelector games;

        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        [DictionarySelector("DYID_LIVE_TOURNAMENT_STATUS", true)]
        private ListSelector statuses;

        private BLLongRange totalPlayers;

        /// <summary>
        /// The ID is not kept through serialization and is null after deserialization.
        /// </summary>
        [NonSerialized]
        private string settingsId;

        private BLDateTimeRange startDate;
        private TagTokenFilter tags;

        protected BLLivePokerTournamentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; restoring state is left to the base.
        /// </summary>
        protected BLLivePokerTournamentFilter(System.Runtime.Serialization.SerializationInfo si,
                                              System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLLivePokerTournamentFilter()
        {
        }

        public override object GetTransport()
        {
            // Each criterion passes through a TLConverter Prepare helper, except gameNames and
            // tags. gameNames holds the selected games narrowed by the selected wallet ids. games,
            // wallets and tags are dereferenced directly, so each must be set before this runs.
            var filter = new TLivePokerTournamentFilter
                         {
                             totalCost = TLConverter.PrepareDecimalRange(totalCost),
                             statuses = TLConverter.PrepareGUIDArray(statuses),
                             settingsCaption = TLConverter.PrepareString(caption),
                             gameNames = games.GetGameNames(wallets.GetSelectedIds()).ToArray(),
                             registeredPlayers = TLConverter.PrepareLongRange(totalPlayers),
                             settingsId = TLConverter.PrepareGuid(settingsId),
                             startDate = TLConverter.PrepareDateRange(startDate, true),
                             seriesName = TLConverter.PrepareString(seriesName),
                             tags = tags.Tags
                         };
            
            // The base InitFilter is given the fully populated transport object before it is
            // returned.
            InitFilter(filter);

            return filter;
        }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.String)]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        [FilterCategory]
        [DisplayText("Series name")]
        [EditMaskString(EditMaskKeys.String)]
        public string SeriesName
        {
            get { return seriesName; }
            set { seriesName = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector Games
        {
            get { return games; }
            set { games = value; }
        }

        [FilterCategory]
        [DisplayText("Buy-in cost")]
        [EditMaskString(EditMaskKeys.DecimalNumberWithRounding)]
        public BLDecimalRange TotalCost
        {
            get { return totalCost; }
            set { totalCost = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Total players")]
        public BLLongRange TotalPlayers
        {
            get { return totalPlayers; }
            set { totalPlayers = value; }
        }

        [FilterCategory]
        [DisplayText("Tournament setting ID")]
        [EditMaskString(EditMaskKeys.ShortGuid)]
        public string SettingsId
        {
            get { return settingsId; }
            set { settingsId = value; }
        }

        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Filter fields put StartDate first, unlike the report columns, which put the setting
            // ID first.
            return new[] { "StartDate", "SettingsId", "Caption", "SeriesName", "Wallets", "Games", "TotalCost", "TotalPlayers", "Statuses", "Tags" };
        }
    }
}
