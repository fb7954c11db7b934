/*
 * Maps one TPeriodicCounter transport record to a report row holding a counter's type, period,
 * period type, value and player id. The period type is resolved through the
 * DYID_COUNTER_PERIOD_TYPE dictionary, the same key the counters filter uses for its period type
 * selector.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters
{
    using BaseUI;
    using BizLogic;
    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using ReportsBase.Selectors;
    using TransportLayer;

    [ClassVersion("1.0")]
    internal class PeriodicCounter : Base.BLReportBase
    {
        public PeriodicCounter(TPeriodicCounter transport, IServer server)
            : base(transport, server)
        {
            this.CounterType = transport.counterType;
            this.Period = transport.period;
            // Unlike the other fields, this one needs the server passed in, which is used to turn
            // the raw transport value into a TypesSelector.
            this.PeriodType = TLConverter.GetTypesSelector("DYID_COUNTER_PERIOD_TYPE", server, transport.periodType);
            this.Value = TLConverter.GetDecimal(transport.value);
            this.PlayerId = TLConverterBase.GetBaseGUID(transport.playerId);
        }

        public PeriodicCounter()
        {
        }

        [CommonCategory]
        [DisplayText("Counter type")]
        public string CounterType { get; set; }

        [CommonCategory]
        [DisplayText("Period")]
        public string Period { get; set; }

        [CommonCategory]
        [DisplayText("Period type")]
        public TypesSelector PeriodType { get; set; }

        [CommonCategory]
        [DisplayText("Value")]
        public decimal Value { get; set; }

        /// <summary>
        /// Has no category or display attribute and is absent from GetOrderProperties.
        /// </summary>
        public BLBaseGUID PlayerId { get; set; }

        public override string GetCaption()
        {
            return "Counters";
        }

        /// <summary>
        /// Puts PeriodType before Period, which differs from the declaration order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "CounterType", "PeriodType", "Period", "Value",
            };
        }
    }
}
