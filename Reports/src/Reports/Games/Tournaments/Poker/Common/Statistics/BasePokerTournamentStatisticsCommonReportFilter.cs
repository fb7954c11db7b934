/*
 * Holds the criteria that all poker tournament statistics filters share, as settable properties
 * that subclasses copy onto the transport they send. Type, wallet and attribute choices are kept
 * in private fields marked with their selector attributes, and public properties expose those
 * fields. Only the constructor that binds a server fills in a default start range; the
 * serialization constructor and the parameterless one leave every criterion as it is restored, or
 * null.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    /// <summary>
    /// Criteria that every poker tournament statistics filter shares: the start and end periods,
    /// the tournament types, games and wallets, buy-in, seats, tournament and hand attributes and
    /// tags; subclasses put them on the transport they send.
    /// </summary>
    [Serializable]
    internal abstract class BasePokerTournamentStatisticsCommonReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Choices come from the tourney type dictionary.
        /// </summary>
        [DictionarySelector("DYID_TOURNEY_TYPE")]
        private ListSelector tourneyTypes;

        /// <summary>
        /// Wallet choices come from the games currency selector; the subclasses use the selected
        /// wallet ids to narrow the games sent.
        /// </summary>
        [GamesCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Tri-state choices over the tournament attribute groups.
        /// </summary>
        private AttributeThreeStateGroupedFilter.TournamentGroupAttributesMultiSelector tournamentAttributes;

        /// <summary>
        /// Tri-state choices over the player hand attributes.
        /// </summary>
        private AttributeThreeStateGroupedFilter.PlayerHandAttributesMultiSelector handAttributes;

        protected BasePokerTournamentStatisticsCommonReportFilter(IServer server) : base(server)
        {
            // Only this constructor sets a start range, the default one that BLDateTimeRange
            // creates; EndDate gets no default anywhere.
            StartDate = BLDateTimeRange.CreateDefaultRange();
        }

        protected BasePokerTournamentStatisticsCommonReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BasePokerTournamentStatisticsCommonReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate { get; set; }

        [FilterCategory]
        [DisplayText("End date")]
        public BLDateTimeRange EndDate { get; set; }

        [FilterCategory]
        [DisplayText("Game type")]
        public ListSelector TourneyTypes
        {
            get => tourneyTypes;
            set => tourneyTypes = value;
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector Games { get; set; }

        [FilterCategory]
        [DisplayText("Buy-in cost")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange BuyInCost { get; set; }

        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get => wallets;
            set => wallets = value;
        }

        [FilterCategory]
        [DisplayText("Seats")]
        public BLIntRangeFilter Seats { get; set; }

        [FilterCategory]
        [DisplayText("Tournament attributes")]
        public AttributeThreeStateGroupedFilter.TournamentGroupAttributesMultiSelector TournamentAttributes
        {
            get => tournamentAttributes;
            set => tournamentAttributes = value;
        }

        [FilterCategory]
        [DisplayText("Hand attributes")]
        public AttributeThreeStateGroupedFilter.PlayerHandAttributesMultiSelector HandAttributes
        {
            get => handAttributes;
            set => handAttributes = value;
        }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }
    }
}
