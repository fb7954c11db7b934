/*
 * Holds the filter choices shared by the poker game statistics reports and copies them into the
 * server's filter object. A subclass builds its own TPlayerPokerGameStatisticsFilter and passes it
 * to InitFilter. InitFilter converts each choice through TLConverter, hands the object to the base
 * InitFilter and returns the result. A new filter starts with a default date range, while the
 * serialization constructor restores a saved one through the base class. Wallets and the two
 * attribute selectors keep explicit backing fields, and their selector attributes sit on those
 * fields.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics
{
    /// <summary>
    /// Shared filter of the poker game statistics reports: the period, the games and stakes, the
    /// table and hand attributes; subclasses create the TPlayerPokerGameStatisticsFilter they send
    /// and pass it to InitFilter, which fills the fields defined here.
    /// </summary>
    [Serializable]
    internal abstract class BasePokerGameStatisticsReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Currencies are listed by wallet group, and the selected wallet ids also feed into the
        /// game names in InitFilter.
        /// </summary>
        [GamesCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        [PokerTableGroupSelector(PokerTableAttributeGroup.Gameplay, PokerTableAttributeGroup.Seats, PokerTableAttributeGroup.Other)]
        private AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector attributes;

        private AttributeThreeStateGroupedFilter.PlayerHandAttributesMultiSelector handAttributes;

        protected BasePokerGameStatisticsReportFilter(IServer server) : base(server)
        {
            // Only the server constructor sets a default period. The other two constructors leave
            // Date null until it is set or restored.
            Date = BLDateTimeRange.CreateDefaultRange();
        }

        protected BasePokerGameStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BasePokerGameStatisticsReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Date")]
        [FromValueRequired]
        public BLDateTimeRange Date { get; set; }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseGamesMultiSelector Games { get; set; }

        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange HighStake { get; set; }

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
        [DisplayText("Net")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Net { get; set; }

        [FilterCategory]
        [DisplayText("Attributes")]
        public AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector Attributes
        {
            get => attributes;
            set => attributes = value;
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

        /// <summary>
        /// Expects a TPlayerPokerGameStatisticsFilter; game names are limited to the wallets that
        /// are selected.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException if a subclass passes any other filter type.
            var filter = (TPlayerPokerGameStatisticsFilter)baseFilter;
            // Every selector read below is used without a null check, so all of them must be set
            // before this runs.
            filter.date = TLConverter.PrepareDateRange(Date);
            // Game names come from the chosen games together with the selected wallet ids, so the
            // currency choice affects which names are sent.
            filter.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();
            filter.highStake = TLConverter.PrepareDecimalRange(HighStake);
            filter.seats = TLConverter.PrepareInRangeFilter(Seats);
            filter.net = TLConverter.PrepareDecimalRange(Net);
            // Table and hand attributes are sent separately, each as the three-way states of its
            // own selector.
            filter.tableAttributes = TLConverter.PrepareAttributeStates(Attributes.States);
            filter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            // Tags are passed on as they are, without going through TLConverter.
            filter.tags = Tags.Tags;
            // The base InitFilter runs last, on the object already filled here, and its result is
            // what the caller receives.
            return base.InitFilter(filter);
        }
    }
}
