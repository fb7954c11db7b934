/*
 * Turns poker table transport data into report rows. It also builds the server filter used to
 * request those rows and formats the open or closed status. The abstract base constructor reads a
 * TPokerTable. It looks the game up in SessionData by gameName, then finds the game's wallet to
 * get the currency and the accountable flag. From there it fills the display properties, which are
 * captioned and categorized. The concrete report adds a caption and a column order.
 * UpdateProperties later refreshes only the finish date and open state. The filter packs the
 * selected games, wallets and attribute states into a TPokerTableFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
    internal abstract class PokerTableGroupHistoryReport : BLReportBase
    {

        /// <summary>
        /// Reads no transport data, so every property keeps its default value.
        /// </summary>
        protected PokerTableGroupHistoryReport()
        {
        }

        protected PokerTableGroupHistoryReport([NotNull] TPokerTable info, [NotNull] IServer server)
            : base(info, server)
        {
            // When the base reports PROCESSING, the constructor stops here. GameType, Attributes,
            // StakeAnte and the rest then stay at their defaults.
            if (StatusState == ObjectStatus.PROCESSING)
            {
                return;
            }

            // The dictionary indexer throws KeyNotFoundException if the table's gameName isn't
            // among the configured games.
            BLBaseGame game = SessionData.GamesConfig.GamesDictionary[info.gameName];

            GameType = game.Caption;

            GameMetaType = game.GameMetaType;

            JackpotName = info.jackpotName;

            // Maps the raw attribute array through the Constants.PokerTableAttributes converter.
            // The list is then wrapped together with the game meta type.
            IReadOnlyList<PokerTableAttribute> attributes = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(info.attributesArray);
            Attributes = new PokerTableAttributes(attributes, GameMetaType);

            StartDate = TLConverterBase.GetDateTime(info.startDate);

            // A missing finish date means the table is still open. FinishDate then keeps
            // default(DateTime) and only IsOpened is set.
            if (info.finishDate.HasValue)
            {
                FinishDate = TLConverterBase.GetDateTime(info.finishDate);
            }
            else
            {
                IsOpened = true;
            }

            WalletId = game.Wallet;

            MoneyType = SessionData.GetWalletCurrencyCode(WalletId);

            Name = info.name;

            BLWalletType wallet = SessionData.GetWalletType(WalletId);

            // Tests the Accountable bit of the wallet's attribute flags.
            bool isAccountable = (wallet.WalletAttribute & WalletAttribute.Accountable) != 0;
            int handsCount = info.hands;

            // The hand count is always shown. It is passed as active only when it is nonzero and
            // the wallet is accountable. For example, 12 hands on a non-accountable wallet gives a
            // value of 12 with the flag false.
            bool isHandCountActive = handsCount != 0 && isAccountable;
            Hands = new NumericLinkValue(handsCount, isHandCountActive);
            
            SettingsId = TLConverterBase.GetBaseGUID(info.settingsId);

            Seats = info.seats;

            // A null tag list gives a BLStrings built from null rather than throwing here.
            Tags = new BLStrings(info.tags?.ToArray());
            IsTableSettingActive = info.tableSettingActive;

            // Stakes depend on the meta type. Poker uses low and high stake, ante and boot.
            // ChinesePoker uses the point score and appends the fantasy type text to GameType,
            // giving "caption text". Any other meta type throws, so no row is built for it.
            switch (GameMetaType)
            {
                case GameMetaType.Poker:
                    StakeAnte = new PokerStakesAnte(info.lowStake, info.highStake, info.ante, game, server, info.boot);
                    break;
                case GameMetaType.ChinesePoker:
                    StakeAnte = new PokerStakesAnte(info.pointScore);
                    
                    TypesSelector typesSelector =
                        TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, info.fantasyType);
                    GameType += " " + typesSelector.GetCurrentItemText;

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(GameMetaType));
                    
            }
        }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType { get; }
        
        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; private set; }

        [CommonCategory]
        [DisplayText("Hands")]
        [ShowLinkButton("Hands")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Hands { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string MoneyType { get; }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public string JackpotName { get; }
        
        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; }
        
        [CommonCategory]
        [DisplayText("Status")]
        public bool IsOpened { get; private set; }

        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte StakeAnte { get; }

        /// <summary>
        /// Recomputed from Attributes on every read rather than stored.
        /// </summary>
        public bool BoostPoker => Attributes.Contains(PokerTableAttribute.Boost);
        
        public bool IsTableSettingActive { get; }

        public GameMetaType GameMetaType { get; }

        public bool PrivateTable => Attributes.Contains(PokerTableAttribute.Private);

        public BLBaseGUID WalletId { get; }

        public BLBaseGUID SettingsId { get; }

        /// <summary>
        /// Ignores objects that aren't a TPokerTable. IsOpened follows the same rule as in the
        /// constructor: open exactly when finishDate has no value.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TPokerTable pokerTable)
            {
                FinishDate = TLConverterBase.GetDateTime(pokerTable.finishDate);
                IsOpened = !pokerTable.finishDate.HasValue;
            }
        }
    }


    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class PokerTableHistoryForServerReportFilter : PokerHistoryForServerReportFilter
    {
        /// <summary>
        /// Backing field for GameType. It lets the serializable filter hold the selector as a
        /// field.
        /// </summary>
        private PokerChineseGamesMultiSelector gameType;

        /// <summary>
        /// The attribute selector offers only the Gameplay, Seats, OfcFantasy and Other groups.
        /// </summary>
        [PokerTableGroupSelector(PokerTableAttributeGroup.Gameplay, PokerTableAttributeGroup.Seats, PokerTableAttributeGroup.OfcFantasy, PokerTableAttributeGroup.Other)]
        private PokerTableGroupAttributesMultiSelector attributes;

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseGamesMultiSelector GameType
        {
            get => gameType;
            set => gameType = value;
        }

        [FilterCategory]
        [DisplayText("Attributes")]
        public PokerTableGroupAttributesMultiSelector Attributes
        {
            get => attributes;
            set => attributes = value;
        }

        protected PokerTableHistoryForServerReportFilter(IServer server)
            : base(server)
        {
        }

        protected PokerTableHistoryForServerReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected PokerTableHistoryForServerReportFilter()
        {
        }

        /// <summary>
        /// Game names come from the game selector, narrowed to the currently selected wallet ids.
        /// Attribute states are converted by TLConverter. InitFilter receives the partly filled
        /// filter before it is returned.
        /// </summary>
        public override object GetTransport()
        {
            TPokerTableFilter tPokerTableFilter = new TPokerTableFilter
            {
                gameNames = GameType.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
                attributes = TLConverter.PrepareAttributeStates(Attributes.States)
            };

            InitFilter(tPokerTableFilter);

            return tPokerTableFilter;
        }

        /// <summary>
        /// The array order sets the order of the filter fields. The nameof entries stay in step
        /// with property renames at compile time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DatePeriod),
                nameof(Wallets),
                nameof(GameType),
                nameof(HighStakes),
                nameof(TableName),
                nameof(Attributes),
                nameof(Tags),
                nameof(JackpotName),
                nameof(Hand),
                nameof(Nickname),
                nameof(PlayerLogin),
                nameof(Status),
            };
        }
    }

    [ClassVersion("1.22")]
    internal class PokerTableHistoryReport : PokerTableGroupHistoryReport
    {
        protected PokerTableHistoryReport([NotNull] TPokerTable info, [NotNull] IServer server)
            : base(info, server)
        {
        }

        protected PokerTableHistoryReport()
        {
        }

        /// <summary>
        /// Caption shown for this report.
        /// </summary>
        public override string GetCaption()
        {
            return "Poker table history";
        }

        /// <summary>
        /// Column order for the table history rows. Status (IsOpened) comes after the stakes and
        /// before the attributes.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(MoneyType),
                nameof(GameType),
                nameof(Name),
                nameof(Seats),
                nameof(StakeAnte),
                nameof(IsOpened),
                nameof(Attributes),
                nameof(Tags),
                nameof(Hands),
                nameof(JackpotName),
                nameof(StartDate),
                nameof(FinishDate)
            };
        }
    }
    
    /// <summary>
    /// Formats IsOpened for every report derived from PokerTableGroupHistoryReport.
    /// </summary>
    internal class PokerTableReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerTableGroupHistoryReport>
    {
        public override void Configure()
        {
            WithProperty(pokerTableGroupHistoryReport => pokerTableGroupHistoryReport.IsOpened)
                .HasValueFormatter(Format)
                .HasColorFormatter(FormatColor);
        }

        /// <summary>
        /// false reads as "Closed" and true as "Opened".
        /// </summary>
        private static string Format(bool isOpened)
        {
            if (!isOpened)
            {
                return "Closed";
            }

            return "Opened";
        }

        /// <summary>
        /// Closed tables are tinted gray. Open ones return null, so no color is set.
        /// </summary>
        private static System.Nullable<System.Drawing.Color> FormatColor(bool isOpened)
        {
            if (!isOpened)
            {
                return UserColors.GrayColor;
            }

            return null;
        }

    }
}
