/*
 * Filter for a player's credit back list, sent to the server as a TPlayerWithdrawalFilter. Here
 * the field copying is an InitFilter override, not inline in GetTransport. GetTransport creates an
 * empty transport, and InitFilter writes this class's fields and then passes the object on to the
 * base. The cash-out id can be set as text through CashoutID or as a GUID through SetCashoutId.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks
{
    [ClassVersion("1.9")]
    [Serializable]
    [Paging]
    internal class BLPlayerCreditBacksFilter : BLCashOperationListFilter
    {
        /// <summary>
        /// Unlike the other fields, this one carries NonSerialized. That attribute excludes it from
        /// the runtime's field-based serialization.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID cashoutId;

        private string externalId;

        private string initiatorLogin;

        private BLBaseGUID internalId;

        private string paymentMeansNumber;

        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;

        /// <summary>
        /// The attribute ties the status selector to the DYID_TRANSACTION_STATUSES dictionary.
        /// </summary>
        [DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
        private ListSelector statuses;

        protected BLPlayerCreditBacksFilter(IServer server) : base(server)
        {
        }

        protected BLPlayerCreditBacksFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPlayerCreditBacksFilter()
        {
        }

        public override object GetTransport()
        {
            // Starts empty. All fields are filled by InitFilter on the same object.
            var transport = new TPlayerWithdrawalFilter();
            InitFilter(transport);
            return transport;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast needs a TPlayerWithdrawalFilter or a subclass of it. Any other TBaseFilter
            // throws InvalidCastException.
            var transport = (TPlayerWithdrawalFilter)baseFilter;
            transport.initiatorLogin = TLConverter.PrepareString(initiatorLogin);
            // Statuses use the PrepareGUIDArray overload with false. Payment systems below use the
            // one without it.
            transport.statuses = TLConverter.PrepareGUIDArray(statuses, false);
            transport.cashoutId = TLConverter.PrepareGuid(cashoutId);
            transport.paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes);
            transport.internalId = TLConverter.PrepareGuid(internalId);
            transport.paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber);
            transport.externalId = TLConverter.PrepareString(externalId);
            // Base fields are added after this class's fields, and the base result is what the
            // method returns.
            return base.InitFilter(baseFilter);
        }

        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.LONG_GUID)]
        [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
        public string PaymentMeansNumber
        {
            get => paymentMeansNumber;
            set => paymentMeansNumber = value;
        }

        [FilterCategory]
        [DisplayText("Payment system")]
        public ListSelector PaymentSystemTypes
        {
            get => paymentSystemTypes;
            set => paymentSystemTypes = value;
        }

        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.LONG_GUID)]
        public string InternalId
        {
            get => BLHelper.GuidToShortString(internalId);
            // Null clears the filter. Other text is parsed into a BLBaseGUID.
            set => internalId = value != null ? new BLBaseGUID(value) : null;
        }

        [FilterCategory]
        [DisplayText("External ID")]
        [EditMaskString(EditMaskKeys.LONG_GUID)]
        public string ExternalId
        {
            get => externalId;
            set => externalId = value;
        }

        [FilterCategory]
        [DisplayText("Initiator login")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        [InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent,
            InitiatorType.Affiliate, InitiatorType.RemoteSystem)]
        public string InitiatorLogin
        {
            get => initiatorLogin;
            set => initiatorLogin = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        [FilterCategory]
        [DisplayText("Cashout ID")]
        [EditMaskString(EditMaskKeys.DEPOSIT_ID)]
        public string CashoutID
        {
            // The getter shortens the stored GUID. The setter turns null into a cleared filter and
            // parses any other text.
            get => BLHelper.GuidToShortString(cashoutId);
            set => cashoutId = value != null ? new BLBaseGUID(value) : null;
        }

        /// <summary>
        /// Sets the GUID directly, without parsing text. Passing null clears it.
        /// </summary>
        public void SetCashoutId(BLBaseGUID cashoutId) => this.cashoutId = cashoutId;

        /// <summary>
        /// Inherited ReportPeriodWithTime and Wallets come first, and the ID fields come after the
        /// payment fields.
        /// </summary>
        public override string[] GetOrderProperties() =>
            new[]
            {
                PropertyName(() => ReportPeriodWithTime),
                PropertyName(() => Wallets),
                PropertyName(() => PaymentSystemTypes),
                PropertyName(() => PaymentMeansNumber),
                PropertyName(() => Statuses),
                PropertyName(() => CashoutID),
                PropertyName(() => InternalId),
                PropertyName(() => ExternalId),
                PropertyName(() => InitiatorLogin)
            };
    }
}
