/*
 * Builds one read-only report row for a player (the hero) and one opponent from a
 * tournament-opponent statistics transport. The constructor turns the transport into display
 * values: a game-type text, a currency code, a joined list of suspicion names, the opponent's
 * identity, and the two sides' results. The nested category attributes give each property a named
 * group and a group order, so the untitled group comes first and then Hero, Opponent and Together.
 * Derived report classes reach the hero through PlayerInfo and can place their own columns with
 * the protected Empty and Hero categories.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerProfile.BLPlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// One pair of a player (the hero) and an opponent who played tournaments together: the game
    /// type and currency, the suspicions the pair raises, the opponent, and each side's results.
    /// </summary>
    internal abstract class TournamentOpponentStatisticsReport : BLReportBase
    {
        /// <summary>
        /// Its caption is a single space, so the first group has no visible title. Order 1 puts
        /// game type, currency and suspicions ahead of the Hero (2), Opponent (3) and Together (4)
        /// groups.
        /// </summary>
        protected class EmptyCategoryAttribute : OrderedCategoryAttribute
        {
            public EmptyCategoryAttribute()
                : base(" ", 1)
            { }
        }

        /// <summary>
        /// This attribute is protected, not private, because no property here uses it. It lets
        /// derived reports put hero columns in group 2.
        /// </summary>
        protected class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroCategoryAttribute()
                : base("Hero", 2)
            { }
        }

        private class OpponentCategoryAttribute : OrderedCategoryAttribute
        {
            public OpponentCategoryAttribute()
                : base("Opponent", 3)
            { }
        }

        private class TogetherCategoryAttribute : OrderedCategoryAttribute
        {
            public TogetherCategoryAttribute()
                : base("Together", 4)
            { }
        }

        /// <summary>
        /// Leaves every property at its default: no player info and empty texts.
        /// </summary>
        protected TournamentOpponentStatisticsReport()
        { }

        protected TournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport, IServer server)
            : base(transport, server)
        {
            // The hero and the opponent are both wrapped as BLOpponentPlayerInfo. The opponent's
            // public part is read once and then used for every opponent column.
            PlayerInfo = new BLOpponentPlayerInfo(transport.player, server);
            var opponent = new BLOpponentPlayerInfo(transport.opponent, server);
            BLPublicPlayerInfo opponentPublic = opponent.Public;

            // Makes a types selector for the given dictionary key, with the transport's tournament
            // type selected, and keeps only the text of its current item.
            GameType = TLConverter.GetTypesSelector("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", server, transport.tournamentType).GetCurrentItemText;
            // The wallet type is converted to a base GUID so that the session data can look up the
            // currency code of that wallet.
            Currency = SessionData.GetWalletCurrencyCode(TLConverter.GetBaseGUID(transport.walletType));
            // A null suspicions array is treated as empty, which leaves SuspicionTypes as an empty
            // string. The names are joined with ", ".
            SuspicionTypes = string.Join(", ", SuspicionNames(Constants.TournamentOpponentSuspicions,
                (transport.suspicions ?? new TGuid[0]).Select(TLConverter.GetBaseGUID)));

            OpponentLogin = new PlayerExplorerLink(opponentPublic, true);
            OpponentFace = opponentPublic.Face;
            OpponentNickname = opponentPublic.Nickname;
            // The country text is looked up in the session's country collection by the opponent's
            // country id.
            OpponentCountry = SessionData.Countries[opponent.CountryId];
            // The status is built from the public status id and reactivation date, the opponent's
            // Trusted flag, and the server constants and dictionaries.
            OpponentStatus = new PlayerStatusInfo(opponentPublic.StatusId, opponentPublic.ReactivationDate, opponent.Trusted,
                Constants, ServerDictionaries);
            OpponentAttributes = opponent.Attributes;

            // The game count is copied as it is. Money values keep their transport conversion, and
            // the percentages are converted to decimal.
            Games = transport.games;
            AvgBuyIn = TLConverter.GetMoney(transport.avgBuyIn);
            HeroNet = TLConverter.GetMoney(transport.playerNet);
            HeroItm = TLConverter.GetDecimal(transport.playerItm);
            HeroRoi = TLConverter.GetDecimal(transport.playerRoi);
            HeroRoiDiff = TLConverter.GetDecimal(transport.playerRoiDiff);
            OppNet = TLConverter.GetMoney(transport.opponentNet);
            OppItm = TLConverter.GetDecimal(transport.opponentItm);
            OppRoi = TLConverter.GetDecimal(transport.opponentRoi);
            OppRoiDiff = TLConverter.GetDecimal(transport.opponentRoiDiff);
        }

        /// <summary>
        /// The names of the suspicions, in the order the filter offers them.
        /// </summary>
        private static IEnumerable<string> SuspicionNames(BLTournamentOpponentSuspicions suspicions, IEnumerable<BLBaseGUID> ids)
        {
            // The order of this table sets the output order, whatever order the ids arrive in. For
            // example, ids {SameIp, RoiPositive} yield "Both ROI is positive", then "Same IPs".
            var names = new[]
            {
                (suspicions.RoiPositive, "Both ROI is positive"),
                (suspicions.RoiImproved, "Both ROI improved"),
                (suspicions.CollectiveRoiImproved, "Collective ROI improved"),
                (suspicions.SameIp, "Same IPs"),
                (suspicions.SameCountry, "Same country"),
                (suspicions.RegisteredSimultaneously, "Registered simultaneously")
            };
            // Materialised once so that each of the six Contains checks does not enumerate the
            // source again.
            List<BLBaseGUID> raised = ids.ToList();
            // The loop walks the names table, not the ids. A repeated id therefore gives its name
            // only once, and an id not in the table is silently dropped.
            return names.Where(name => raised.Contains(name.Item1)).Select(name => name.Item2);
        }

        /// <summary>
        /// The hero: the row's player.
        /// </summary>
        protected BLOpponentPlayerInfo PlayerInfo { get; }

        [EmptyCategory]
        [DisplayText("Game type")]
        public string GameType { get; }

        [EmptyCategory]
        public string Currency { get; }

        [EmptyCategory]
        [DisplayText("Suspicions")]
        public string SuspicionTypes { get; }

        [OpponentCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink OpponentLogin { get; }

        [OpponentCategory]
        [DisplayText("Face")]
        public string OpponentFace { get; }

        [OpponentCategory]
        [DisplayText("Nickname")]
        public string OpponentNickname { get; }

        [OpponentCategory]
        [DisplayText("Country")]
        public string OpponentCountry { get; }

        [OpponentCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo OpponentStatus { get; }

        [OpponentCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> OpponentAttributes { get; }

        [TogetherCategory]
        [DisplayText("Games")]
        public long Games { get; }

        [TogetherCategory]
        [DisplayText("Avg buy-in")]
        [EditMaskString(EditMaskKeys.DecimalNumberWithRounding)]
        public Money AvgBuyIn { get; }

        [TogetherCategory]
        [DisplayText("Hero net")]
        [EditMaskString(EditMaskKeys.DecimalNumberWithRounding)]
        public Money HeroNet { get; }

        [TogetherCategory]
        [DisplayText("Hero ITM, %")]
        public decimal HeroItm { get; }

        [TogetherCategory]
        [DisplayText("Hero ROI diff, %")]
        public decimal HeroRoiDiff { get; }

        [TogetherCategory]
        [DisplayText("Hero ROI, %")]
        public decimal HeroRoi { get; }

        [TogetherCategory]
        [DisplayText("Opp net")]
        [EditMaskString(EditMaskKeys.DecimalNumberWithRounding)]
        public Money OppNet { get; }

        [TogetherCategory]
        [DisplayText("Opp ITM, %")]
        public decimal OppItm { get; }

        [TogetherCategory]
        [DisplayText("Opp ROI diff, %")]
        public decimal OppRoiDiff { get; }

        [TogetherCategory]
        [DisplayText("Opp ROI, %")]
        public decimal OppRoi { get; }
    }
}
