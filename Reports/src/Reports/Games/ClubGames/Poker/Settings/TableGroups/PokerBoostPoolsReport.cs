/*
 * Turns one TPokerTableGroup transport record into a report row for a poker boost-pool table
 * group. The constructor looks up the game by info.gameName in the session's games config and
 * fills the shared columns first. It then branches on the game's GameMetaType. Poker gets a buy-in
 * range, jackpot data, stakes, pot and an action timeout. ChinesePoker gets a cap-only buy-in,
 * street and fantasy timeouts, point-score stakes and a fantasy suffix on the game caption.
 * Attributes on the properties control the column header, feature gating, summaries and default
 * hiding, while GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [ClassVersion("1.3")]
    internal class PokerBoostPoolsReport : BLReportBase
    {
        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public string JackpotName { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public bool Active { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        [RowCurrencyColumn]
        public string MoneyType { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType { get; }

        /// <summary>
        /// Assigned only in the Poker branch; for other meta types it keeps its default value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total pot")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Pot { get; }

        /// <summary>
        /// Built with a three-value constructor for Poker and a five-value one for ChinesePoker;
        /// any other meta type leaves it unassigned.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game Speed")]
        [DefaultHidden]
        public PokerActionTimeouts GameSpeed { get; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; }

        [CommonCategory]
        [DisplayText("Total rake")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Rake { get; }

        [CommonCategory]
        [DisplayText("Access rules")]
        [Feature(FeatureKeys.ACCESS_RULES)]
        [MemoString]
        [DefaultHidden]
        public string AccessRuleName { get; }

        [CommonCategory]
        [DisplayText("Chat accessibility")]
        [DefaultHidden]
        public TypesSelector ChatAccessibility { get; }

        [CommonCategory]
        [DisplayText("Rake structure")]
        public string RakeStructureName { get; }

        /// <summary>
        /// For Poker this is built from the low and high stakes, the ante and boot; for
        /// ChinesePoker only from the point score.
        /// </summary>
        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte StakesAnte { get; }

        [CommonCategory]
        [DisplayText("Buy-in & cap")]
        public BuyInAndCap BuyInAndCap { get; }

        /// <summary>
        /// Like JackpotName and JakcpotId, this is filled only in the Poker branch.
        /// </summary>
        [CommonCategory]
        [DisplayText("BBJ fee")]
        [Feature(FeatureOperator.OrElse, FeatureKeys.BAD_BEAT_JACKPOT, FeatureKeys.CONTESTS)]
        [EditMaskString(EditMaskKeys.Money)]
        public Money JackpotFee { get; }

        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime CreationDate { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("Hands")]
        [Summary(SummaryType.Sum)]
        public int Hands { get; }

        [CommonCategory]
        [DisplayText("Unique players")]
        [Summary(SummaryType.Sum)]
        public int UniquePlayers { get; }

        /// <summary>
        /// The session count doubles as a link value, and its enabled flag is set in the
        /// constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Sessions")]
        [ShowLinkButton("BOOST_POOL_SESSION_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Sessions { get; }

        [CommonCategory]
        [DisplayText("Session length (avg)")]
        public TimeSpan AvgSessionDuration { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money CompPoints { get; }

        /// <summary>
        /// Copied from the base game; the constructor uses the same value to choose the branch for
        /// the game-specific columns.
        /// </summary>
        public GameMetaType GameMetaType { get; }

        [CommonCategory]
        [DisplayText("AiC revenue")]
        [DescriptionText("All-in cashout revenue")]
        [Feature(FeatureKeys.ALL_IN_CASHOUT)]
        public Money AllInCashoutRevenue { get; set; }

        [CommonCategory]
        [DisplayText("BBJ win")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public SummableValues<BbjWinStats> BbjWinStats { get; }

        public BLBaseGUID JakcpotId { get; }

        /// <summary>
        /// Recomputed on every read from Attributes, so it tracks whatever attribute list the
        /// constructor built.
        /// </summary>
        public bool BoostPoker => Attributes.Contains(PokerTableAttribute.Boost);

        protected PokerBoostPoolsReport(TPokerTableGroup info, IServer server)
            : base(info, server)
        {

            // Every later step reads baseGame, so this lookup by name must find the game before
            // anything else can be filled.
            BLBaseGame baseGame = SessionData.GamesConfig.GamesDictionary[info.gameName];

            GameType = baseGame.Caption;
            GameMetaType = baseGame.GameMetaType;

            // The raw attribute values are parsed into an enum list using the
            // Constants.PokerTableAttributes table, then wrapped together with the meta type.
            IReadOnlyList<PokerTableAttribute> tableAttributes = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(info.attributes);

            Attributes = new PokerTableAttributes(tableAttributes, GameMetaType);
            CreationDate = TLConverterBase.GetDateTime(info.creationDate);
            StartDate = TLConverterBase.GetDateTime(info.startDate);
            FinishDate = TLConverterBase.GetDateTime(info.finishDate);

            Active = info.active;

            // The currency code comes from the game's wallet, not from the record itself.
            MoneyType = SessionData.GetWalletCurrencyCode(baseGame.Wallet);

            Name = TLConverter.GetLocalizedString(info.names, server);
            Rake = TLConverter.GetMoney(info.rake);
            Seats = info.seats;

            ChatAccessibility = TLConverter.GetTypesSelector("DYID_CHAT_ACCESSIBILITY", server, info.chatAccessibility);

            RakeStructureName = info.rakeStructureName;

            // Merges the seat and reconnection rules into one memo text; see GetAccessRuleName for
            // the format.
            AccessRuleName = GetAccessRuleName(info.accessRuleName, info.reconnectionAccessRuleName);

            // The null-conditional passes null to BLStrings when the record carries no tags.
            Tags = new BLStrings(info.tags?.ToArray());

            // The time banks are read before branching because both PokerActionTimeouts
            // constructors below take them.
            var initialTimeBank = TLConverter.GetTimeSpan(info.initialTimeBank);
            var additionalTimeBank = TLConverter.GetTimeSpan(info.additionalTimeBank);

            Hands = info.hands;
            UniquePlayers = info.uniquePlayers;
            // The flag is true only for a nonzero count, so 0 sessions gives false and 12 sessions
            // gives true.
            Sessions = new NumericLinkValue(info.sessionsCount, info.sessionsCount != 0);
            // The record stores the average in milliseconds; for example, 90000 becomes 1 minute
            // 30 seconds.
            AvgSessionDuration = TimeSpan.FromMilliseconds(info.avgSessionDuration);
            CompPoints = TLConverter.GetMoney(info.compPoints);
            AllInCashoutRevenue = TLConverter.GetMoney(info.allInCashoutRevenue);

            // A meta type other than Poker or ChinesePoker matches neither branch. It then leaves
            // BuyInAndCap, GameSpeed, StakesAnte and the jackpot columns unassigned.
            if (baseGame.GameMetaType == GameMetaType.Poker)
            {
                BuyInAndCap = new BuyInAndCap(info.minBuyIn, info.maxBuyIn, info.cap);
                JackpotName = info.jackpotName;
                JackpotFee = TLConverter.GetMoney(info.jackpotFee);
                JakcpotId = TLConverterBase.GetBaseGUID(info.jackpotId);

                StakesAnte = new PokerStakesAnte(info.lowStake, info.highStake, info.ante, baseGame, server, info.boot);
                Pot = TLConverter.GetMoney(info.pot);

                var actionTimeout = TLConverter.GetTimeSpan(info.actionTimeout);

                GameSpeed = new PokerActionTimeouts(actionTimeout, initialTimeBank, additionalTimeBank);
            }
            else if (baseGame.GameMetaType == GameMetaType.ChinesePoker)
            {
                // Chinese poker tables carry no min/max buy-in, so only the cap is passed.
                BuyInAndCap = new BuyInAndCap(info.cap);

                var fantasyTimeout = TLConverter.GetTimeSpan(info.fantasyTimeout);
                var firstStreetTimeout = TLConverter.GetTimeSpan(info.firstStreetTimeout);
                var nextStreetTimeout = TLConverter.GetTimeSpan(info.nextStreetTimeout);

                GameSpeed = new PokerActionTimeouts(firstStreetTimeout, nextStreetTimeout, fantasyTimeout, initialTimeBank, additionalTimeBank);

                StakesAnte = new PokerStakesAnte(info.pointScore);

                var ofcFantasyType = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, info.fantasyType);
                // The fantasy type's display text is appended to the caption after a space. For
                // example, a caption "OFC" becomes "OFC " followed by that text.
                GameType += " " + ofcFantasyType.GetCurrentItemText;
            }

            // When the record has no BBJ win stats, the property stays null instead of holding an
            // empty collection.
            if (info.bbjWinStats != null)
            {
                BbjWinStats = new SummableValues<BbjWinStats>(info.bbjWinStats.Select(CreateBbjWinStats).ToList());
            }
        }

        /// <summary>
        /// The caption is the localized name set in the constructor.
        /// </summary>
        public override string GetCaption()
        {
            return Name;
        }

        /// <summary>
        /// Returns "Take seat: A" and "Reconnection: B" on separate lines when both rule names are
        /// present. With only B it returns "Reconnection: B" with no leading line break, and with
        /// neither it returns an empty string.
        /// </summary>
        private static string GetAccessRuleName(string accessRuleName, string reconnectionAccessRuleName)
        {
            StringBuilder builder = new StringBuilder();

            if (!string.IsNullOrEmpty(accessRuleName))
            {
                builder.Append("Take seat: ");
                builder.Append(accessRuleName);
            }

            if (!string.IsNullOrEmpty(reconnectionAccessRuleName))
            {
                // A line break is added only between the two parts, never before the first one.
                if (builder.Length > 0)
                {
                    builder.AppendLine();
                }
                builder.Append("Reconnection: ");
                builder.Append(reconnectionAccessRuleName);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts one transport BBJ stats entry; the GUIDs and the two amounts go through the
        /// converters, while the name and the hands value are passed through unchanged.
        /// </summary>
        private static BbjWinStats CreateBbjWinStats(TBbjWinStats stats)
        {
            BLBaseGUID guid = TLConverterBase.GetBaseGUID(stats.guid);
            decimal hands = TLConverter.GetDecimal(stats.handsAmount);
            decimal other = TLConverter.GetDecimal(stats.otherAmount);
            BLBaseGUID wallet = TLConverterBase.GetBaseGUID(stats.wallet);

            return new BbjWinStats(guid, stats.name, hands, other, wallet, stats.hands);
        }

        /// <summary>
        /// The entries are property names matched as strings, so renaming a property requires
        /// updating this list. GameMetaType, JakcpotId and BoostPoker do not appear in it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "MoneyType", "GameType", "StakesAnte", "Name", "Seats", "Active", "Attributes", "Tags",
                "UniquePlayers", "Sessions", "AvgSessionDuration", "Hands", "Pot", "Rake", "AllInCashoutRevenue", "BbjWinStats",
                "CompPoints", "JackpotName", "JackpotFee", "BuyInAndCap", "RakeStructureName", "CreationDate", "StartDate", "FinishDate",
                "GameSpeed", "AccessRuleName", "ChatAccessibility" };
        }

        /// <summary>
        /// Sets no properties; every column keeps its default value.
        /// </summary>
        protected PokerBoostPoolsReport()
        {
        }
    }
}
