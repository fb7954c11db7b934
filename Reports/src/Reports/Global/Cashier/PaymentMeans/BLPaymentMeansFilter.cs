/*
 * Holds the search criteria of the payment-means list and turns them into the transport filter
 * sent with the request. Types and statuses are list selectors tied to dictionaries through
 * DictionarySelector. The user login and the number are free text, limited by their edit masks.
 * GetTransport shapes each value through TLConverter and then calls InitFilter, so the base class
 * fills in its own part of the same object.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Filter of the payment means list: the users' login, the types, statuses and number of the
    /// payment means.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLPaymentMeansFilter : BLReportBaseFilter
    {
        [DictionarySelector("DYID_PAYMENT_MEANS_TYPE", true)]
        private ListSelector types;

        [DictionarySelector("DYID_PAYMENT_MEAN_STATUSES", true)]
        private ListSelector statuses;

        private string userLogin;
        private string number;

        /// <summary>
        /// The three protected constructors only pass through to the base class.
        /// </summary>
        protected BLPaymentMeansFilter()
        {
        }

        protected BLPaymentMeansFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Rebuilds a filter from serialized data; the class is marked Serializable.
        /// </summary>
        protected BLPaymentMeansFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.AlphaNumeric)]
        public string UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Types")]
        public ListSelector Types
        {
            get { return types; }
            set { types = value; }
        }

        [FilterCategory]
        [DisplayText("Statuses")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.ExternalId)]
        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public override object GetTransport()
        {
            // The login and number go through PrepareString and both selectors through
            // PrepareGUIDArray before they reach the transport filter.
            var filter = new TPaymentMeansListFilter
            {
                userLogin = TLConverter.PrepareString(userLogin),
                type = TLConverter.PrepareGUIDArray(types),
                status = TLConverter.PrepareGUIDArray(statuses),
                pmNumber = TLConverter.PrepareString(number)
            };
            // Runs after this class's fields are set and completes the same filter object before
            // it is returned.
            InitFilter(filter);
            return filter;
        }
    }
}
