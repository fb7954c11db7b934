/*
 * Holds what a user enters to filter a player's chargeback list and turns it into a
 * TPlayerChargebackFilter for the server. Each FilterCategory property reads and writes one
 * private field. GetTransport copies those fields through the TLConverter Prepare helpers and then
 * calls InitFilter so inherited settings are added. The serialization constructor lets a saved
 * filter be restored through the base class. ReportPeriodWithTime is relabelled but stores its
 * value in the inherited ReportPeriodRange.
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

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks
{
    [ClassVersion("1.3")]
    [Serializable]
    [Paging]
    internal class BLPlayerChargebackFilter : BLOperationListFilter
    {
        private string depositId;

        /// <summary>
        /// Range on the deposit date, labelled "Deposit finish date period" in the UI and sent
        /// through PrepareDateRange with false.
        /// </summary>
        private BLDateTimeRange depositStartPeriod;

        private string initiatorLogin;

        /// <summary>
        /// Kept as a BLBaseGUID; the InternalId property converts it to and from text.
        /// </summary>
        private BLBaseGUID internalId;

        private string paymentMeansNumber;

        /// <summary>
        /// The attribute ties this selector to the SYNTH_PAYMENT_SYSTEMS dictionary.
        /// </summary>
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;

        protected BLPlayerChargebackFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Called on deserialization. The base constructor does all the restoring.
        /// </summary>
        protected BLPlayerChargebackFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPlayerChargebackFilter()
        {
        }

        public override object GetTransport()
        {
            // Only this class's own fields are set here; the inherited fields are filled in the
            // next step.
            var transport = new TPlayerChargebackFilter
            {
                depositId = TLConverter.PrepareGuid(depositId),
                depositStartPeriod = TLConverter.PrepareDateRange(depositStartPeriod, false),
                initiatorLogin = TLConverter.PrepareString(initiatorLogin),
                internalId = TLConverter.PrepareGuid(internalId),
                paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
                paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes)
            };
            // Adds the base class's filter fields to the same object. The return value is not
            // needed because the object is changed in place.
            InitFilter(transport);
            return transport;
        }

        [FilterCategory]
        [DisplayText("Deposit ID")]
        [EditMaskString(EditMaskKeys.DEPOSIT_ID)]
        public string DepositId
        {
            get => depositId;
            set => depositId = value;
        }

        [FilterCategory]
        [DisplayText("Deposit finish date period")]
        public BLDateTimeRange DepositStartPeriod
        {
            get => depositStartPeriod;
            set => depositStartPeriod = value;
        }

        [FilterCategory]
        [DisplayText("Initiator login")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        public string InitiatorLogin
        {
            get => initiatorLogin;
            set => initiatorLogin = value;
        }

        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.LONG_GUID)]
        public string InternalId
        {
            // Shows the stored GUID in short text form.
            get => BLHelper.GuidToShortString(internalId);
            // Null clears the filter. Any other text is parsed into a new BLBaseGUID.
            set => internalId = value != null ? new BLBaseGUID(value) : null;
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
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get => paymentSystemTypes;
            set => paymentSystemTypes = value;
        }

        /// <summary>
        /// Relabels the inherited period as the chargeback finish date. Reading or writing it goes
        /// straight to ReportPeriodRange, so both names hold one value.
        /// </summary>
        [DisplayText("Chargeback finish date period")]
        public override BLDateTimeRange ReportPeriodWithTime
        {
            get => ReportPeriodRange;
            set => ReportPeriodRange = value;
        }

        /// <summary>
        /// Inherited Wallets sits between the two date ranges and the payment fields.
        /// </summary>
        public override string[] GetOrderProperties() =>
            new[]
            {
                PropertyName(() => ReportPeriodWithTime),
                PropertyName(() => DepositStartPeriod),
                PropertyName(() => Wallets),
                PropertyName(() => PaymentSystemTypes),
                PropertyName(() => PaymentMeansNumber),
                PropertyName(() => DepositId),
                PropertyName(() => InternalId),
                PropertyName(() => InitiatorLogin)
            };
    }
}
