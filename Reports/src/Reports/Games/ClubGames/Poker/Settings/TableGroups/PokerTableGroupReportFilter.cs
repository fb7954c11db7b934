/*
 * Abstract base of the poker table group report filters. Its public properties, tagged with
 * category and display attributes, are the fields the user fills in, and InitFilter copies their
 * values into the TPokerTableGroupFilter transport object before the base class finishes it. The
 * server constructor starts with the default date range, while the serialization constructor
 * leaves restoring state to the base.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    abstract class PokerTableGroupReportFilter : BLReportBaseFilter
    {
        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod { get; set; }

        /// <summary>
        /// The selector attribute sits on the backing field while the category and display
        /// attributes sit on the property, so both members are needed.
        /// </summary>
        [GamesCurrencySelector(false)]
        WalletGroupedMultiSelector wallets;

        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get
            {
                return wallets;
            }
            set
            {
                wallets = value;
            }
        }

        /// <summary>
        /// Same split for the status selector, whose two choices are labelled Enabled and Disabled;
        /// InitFilter reads Selected from this field directly.
        /// </summary>
        [BooleanSelector("Enabled", "Disabled")]
        BooleanSelector activity;

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Activity
        {
            get
            {
                return activity;
            }
            set
            {
                activity = value;
            }
        }

        [DescriptionText("High stake for poker games and point score for chinese poker games")]
        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.V33)]
        public BLDecimalRange HighStakes { get; set; }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.ObjectName)]
        public string TableName { get; set; }

        [FilterCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        [EditMaskString(EditMaskKeys.ObjectName)]
        public string JackpotName { get; set; }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }

        /// <summary>
        /// baseFilter must be a TPokerTableGroupFilter, otherwise the cast throws
        /// InvalidCastException; the values are set before base.InitFilter, so the base receives an
        /// already filled filter.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var pokerTableGroupFilter = (TPokerTableGroupFilter)baseFilter;
            pokerTableGroupFilter.datePeriod = DatePeriod.PrepareDateRange(false);
            pokerTableGroupFilter.activity = activity.Selected;
            pokerTableGroupFilter.highStake = HighStakes.PrepareDecimalRange();
            pokerTableGroupFilter.name = TableName.PrepareString();
            pokerTableGroupFilter.jackpotName = JackpotName.PrepareString();
            pokerTableGroupFilter.tags = Tags.Tags;

            return base.InitFilter(pokerTableGroupFilter);
        }

        protected PokerTableGroupReportFilter(IServer server)
            : base(server)
        {
            // Only this constructor sets a default date period; the other two constructors do not
            // set DatePeriod themselves.
            DatePeriod = BLDateTimeRange.CreateDefaultRange();           
        }

        protected PokerTableGroupReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {            
        }

        protected PokerTableGroupReportFilter()
        {
        }
    }
}
