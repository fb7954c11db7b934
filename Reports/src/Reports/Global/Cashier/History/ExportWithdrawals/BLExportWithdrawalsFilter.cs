/*
 * Holds the export withdrawals report filter: a creation-date range plus payment means, internal
 * ID and user login conditions. GetTransport creates a TWithdrawalFilter and passes it through the
 * InitFilter override. That override copies these values in and then hands the object on to the
 * base InitFilter. The date range is the base report period under another name, seeded by
 * CreateRange with a default range.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    class BLExportWithdrawalsFilter : BLBaseRepPeriodFilter<BLDateTimeRange>
    {
        protected BLExportWithdrawalsFilter()
        { }

        protected BLExportWithdrawalsFilter(IServer server)
            : base(server)
        { }

        protected BLExportWithdrawalsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }
        
        string paymentMeansNumber;
        [FilterCategory]
        [DisplayText("Payment means")]
        [EditMaskString(EditMaskKeys.XDigits)]
        public string PaymentMeansNumber
        {
            get { return paymentMeansNumber; }
            set { paymentMeansNumber = value; }
        }

        /// <summary>
        /// Stored as a GUID object while the property exposes the short string form. Setting null
        /// clears it, and any other string is parsed by the BLBaseGUID constructor.
        /// </summary>
        BLBaseGUID internalId;
        [FilterCategory]
        [EditMaskString(EditMaskKeys.CasinoTransactionId)]
        [DisplayText("Internal ID")]
        public string InternalId
        {
            get { return BLHelper.GuidToShortString(internalId); }
            set { internalId = value != null ? new BLBaseGUID(value) : null; }
        }

        string userLogin;
        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.Smart)]
        public string UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        /// <summary>
        /// Alias for the inherited ReportPeriodRange, so setting either one changes the same range.
        /// </summary>
        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            get { return ReportPeriodRange; }
            set { ReportPeriodRange = value; }
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast assumes the caller passes a TWithdrawalFilter, as GetTransport does; any
            // other filter type throws InvalidCastException.
            var withdrawalFilter = (TWithdrawalFilter)baseFilter;

            withdrawalFilter.reportPeriod = TLConverter.PrepareDateRange(CreationDate, false);
            withdrawalFilter.userLogin = TLConverter.PrepareString(userLogin);
            withdrawalFilter.internalId = TLConverter.PrepareGuid(internalId);
            withdrawalFilter.paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber);

            // Values specific to this filter are set first, then the base filter completes the
            // same object.
            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            var tObject = new TWithdrawalFilter();

            InitFilter(tObject);

            return tObject;
        }

        protected override BLDateTimeRange CreateRange()
        {
            return BLDateTimeRange.CreateDefaultRange();
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreationDate",
                "InternalId",
                "UserLogin",
                "PaymentMeansNumber"
            };
        }
    }
}
