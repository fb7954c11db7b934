/*
 * Holds the user's filter choices for the periodic counters report and turns them into a
 * TPeriodicCountersFilter transport. The two selector fields are bound to their dictionaries by
 * DictionarySelector attributes. GetTransport packs the date range and the GUIDs chosen in each
 * selector, then hands the transport to the base class's InitFilter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters
{
    using System;
    using System.Runtime.Serialization;
    using BaseUI;
    using BizLogic;
    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Base;
    using ReportsBase.Selectors;
    using TransportLayer;

    [Serializable, ClassVersion("1.44"), Paging]
    internal class PeriodicCountersFilter : BLGUIDListFilter
    {
        /// <summary>
        /// This key matches the one PeriodicCounter uses for its period type, so the filter and the
        /// rows draw period types from the same dictionary.
        /// </summary>
        [DictionarySelector("DYID_COUNTER_PERIOD_TYPE", false)]
        private ListSelector periodType;

        [DictionarySelector("DYID_PERIODIC_COUNTER_TYPE", false)]
        private ListSelector counterType;


        /// <summary>
        /// Leaves DatePeriod null; only the server constructor sets a default.
        /// </summary>
        public PeriodicCountersFilter()
        {
        }

        public PeriodicCountersFilter(IServer server)
            : base(server)
        {
            // Defaults the date range to a rolling last-month period.
            this.DatePeriod = new BLDateTimeRange(BizLogic.DateRange.RollingPeriodType.LastMonth);
        }

        /// <summary>
        /// Passes the serialized state to the base constructor and restores nothing itself.
        /// </summary>
        protected PeriodicCountersFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod { get; set; }

        [FilterCategory]
        [DisplayText("Counter type")]
        public ListSelector CounterType
        {
            get { return this.counterType; }
            set { this.counterType = value; }
        }

        [FilterCategory]
        [DisplayText("Period type")]
        public ListSelector PeriodType
        {
            get { return this.periodType; }
            set { this.periodType = value; }
        }

        public override object GetTransport()
        {
            // Requires DatePeriod, CounterType and PeriodType to be non-null, because a method is
            // called on each. Each selector's choices become a GUID array, and PrepareDateRange is
            // called with false.
            TPeriodicCountersFilter filter = new TPeriodicCountersFilter()
            {
                dateRange = this.DatePeriod.PrepareDateRange(false),
                counterTypes = this.CounterType.PrepareGUIDArray(),
                periodTypes = this.PeriodType.PrepareGUIDArray()
            };

            // Runs after the type-specific fields are set, on the same transport object that is
            // then returned.
            this.InitFilter(filter);

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "DatePeriod", "CounterType", "PeriodType"
            };
        }
    }
}
