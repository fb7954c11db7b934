/*
 * Holds the filter for deposit limit lists: two dictionary-backed multi-selectors, one for
 * currencies and one for payment systems, which GetTransport turns into GUID arrays inside a
 * TDepositLimitsFilter for the server call. The class is serializable and marked as not paged. It
 * exposes both selectors as filter-category properties whose display order GetOrderProperties
 * fixes.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    [System.Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    class BLDepositLimitsFilter : BLReportBaseFilter
    {
        [DictionarySelector("DYID_CURRENCY", true)]
        private ListSelector currencies;

        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;

        public BLDepositLimitsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Rebuilds the filter from serialized data; restoring the state is left to the base
        /// constructor.
        /// </summary>
        public BLDepositLimitsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLDepositLimitsFilter()
        {
        }

        public override object GetTransport()
        {
            // Each selector becomes its own GUID array, and the transport carries no other fields.
            return new TDepositLimitsFilter
            {
                currencies = currencies.PrepareGUIDArray(),
                paymentSystemTypes = paymentSystemTypes.PrepareGUIDArray()
            };
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public ListSelector Currencies
        {
            get { return currencies; }
            set { currencies = value; }
        }

        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get { return paymentSystemTypes; }
            set { paymentSystemTypes = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Payment systems are listed before currency, the reverse of the order in which the
            // fields are declared.
            return new[] { nameof(PaymentSystemTypes), nameof(Currencies) };
        }
    }
}
