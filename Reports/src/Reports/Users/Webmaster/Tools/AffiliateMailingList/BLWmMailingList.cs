/*
 * Builds and sends affiliate mailing lists. BLWmMailingList hands its filter to
 * AffiliatesMailingListActionLogic, which fixes the user type to Webmaster and sends the result of
 * filter.CreateTransport() with an asynchronous mail call. BLAffiliateMailingListFilter holds the
 * affiliate criteria and converts them into a TWmMailingListFilter in GetTransport, where
 * InitFilter adds the base fields. GetLinkedMailingListType ties the filter to the mass-affiliate
 * email template type from the session constants.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    internal class BLWmMailingList : BLMailingListBase
    {
        public BLWmMailingList()
        {
        }

        /// <summary>
        /// The cast requires the filter to be the affiliate filter; any other filter type throws
        /// InvalidCastException.
        /// </summary>
        protected override void SendList(BLMailingBaseFilter filter, IServer server)
        {
            new AffiliatesMailingListActionLogic((BLAffiliateMailingListFilter) filter, server).Call();
        }
    }

    internal class AffiliatesMailingListActionLogic : BaseUserMailingListActionLogic
    {
        /// <summary>
        /// Fixes the user type to Webmaster from the session constants, so the base logic targets
        /// affiliates.
        /// </summary>
        public AffiliatesMailingListActionLogic(IMailingListFilter filter, IServer server)
            : base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Webmaster, server)
        {
        }

        /// <summary>
        /// The filter and server used here are the ones given to the base constructor, so each
        /// logic instance sends for exactly one filter.
        /// </summary>
        protected override void Send()
        {
            // SendCompleted runs when the asynchronous mail call finishes.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_WM_MAIL, server, new object[] {filter.CreateTransport()},
                SendCompleted);
        }
    }

    /// <summary>
    /// Serializable with a version attribute; fields must stay compatible with the serialization
    /// constructor.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class BLAffiliateMailingListFilter : BLMailingBaseFilter
    {
        protected BLAffiliateMailingListFilter(IServer server)
            : base(server)
        {            
        }

        /// <summary>
        /// Passes si and ctx to the base unchanged and reads no values of its own.
        /// </summary>
        protected BLAffiliateMailingListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {            
        }

        /// <summary>
        /// No field is initialized here, so every range, the mask and the wallet selector keep
        /// their defaults until set.
        /// </summary>
        protected BLAffiliateMailingListFilter()
        {
        }

        /// <summary>
        /// Each filter field is converted to its transport form; InitFilter then fills the fields
        /// the base class owns, after the affiliate-specific ones.
        /// </summary>
        public override object GetTransport()
        {
            // The transport members are named differently from the filter properties; for example,
            // emailMask feeds emalMask and haveOpenedAccount feeds haveOpennedAccount. Map them by
            // field, not by name.
            TWmMailingListFilter transport = new TWmMailingListFilter
                                                 {
                                                     haveOpennedAccount =
                                                         TLConverter.PrepareDateRange(haveOpenedAccount, false),
                                                     emalMask = TLConverter.PrepareString(emailMask),
                                                     refferedPlayers = 
                                                         TLConverter.PrepareLongRange(refferedPlayers),
                                                     refferedWebmasters = 
                                                         TLConverter.PrepareLongRange(refferedWebmasters),
                                                     revenue = TLConverter.PrepareDecimalRange(revenue),
                                                     letterTemplate = TLConverter.PrepareGuid(templateId),
                                                     wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds()),
                                                 };
            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// The property is a plain pass-through to its private field. GetTransport reads the field
        /// directly, so whatever is set here is what gets sent.
        /// </summary>
        [FilterCategory, DisplayText("Revenue"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public BLDecimalRange Revenue
        {
            get { return revenue; }
            set { revenue = value; }
        }

        /// <summary>
        /// The whole-number mask matches the long range, which PrepareLongRange converts into the
        /// transport's refferedWebmasters.
        /// </summary>
        [FilterCategory, DisplayText("Referred affiliates"), EditMaskString(EditMaskKeys.Whole_number)]
        public BLLongRange RefferedWebmasters
        {
            get { return refferedWebmasters; }
            set { refferedWebmasters = value; }
        }

        [FilterCategory, DisplayText("Referred players"), EditMaskString(EditMaskKeys.Whole_number)]
        public BLLongRange RefferedPlayers
        {
            get { return refferedPlayers; }
            set { refferedPlayers = value; }
        }

        /// <summary>
        /// This range is sent as the transport's haveOpennedAccount through PrepareDateRange.
        /// </summary>
        [FilterCategory, DisplayText("Registration date")]
        public BLDateRange HaveOpenedAccount
        {
            get { return haveOpenedAccount; }
            set { haveOpenedAccount = value; }
        }

        /// <summary>
        /// The mask text goes through PrepareString before it is placed in the transport.
        /// </summary>
        [FilterCategory, DisplayText("Email"), EditMaskString(EditMaskKeys.Email_mask)]
        public string EmailMask
        {
            get { return emailMask; }
            set { emailMask = value; }
        }

	    /// <summary>
	    /// Shown only when the multiple-wallet feature is enabled.
	    /// </summary>
	    [FilterCategory, DisplayText("Revenue currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
			// GetTransport calls GetSelectedIds on this selector, so it must hold a value before a
			// transport is built.
			get { return wallets; }
            set { wallets = value; }
        }

        public override BLBaseGUID GetLinkedMailingListType()
        {
            // The type is looked up on each call from the session cache for this filter's server,
            // so it follows that server's constants.
            return SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassWebmaster;
        }

        /// <summary>
        /// Names must match the property names, including the existing spelling of RefferedPlayers
        /// and RefferedWebmasters.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                       {
                           "EmailMask",
                           "Wallets",
                           "Revenue",
                           "RefferedPlayers",
                           "RefferedWebmasters",
                           "HaveOpenedAccount"
                       };
        }

        /// <summary>
        /// These are the backing fields for the filter properties. GetTransport reads them directly
        /// rather than through the properties.
        /// </summary>
        private BLDecimalRange revenue;
        private BLLongRange refferedWebmasters;
        private BLLongRange refferedPlayers;
        private BLDateRange haveOpenedAccount;
        private string emailMask;
	    
		/// <summary>
		/// Restricts the currency selector to external wallets.
		/// </summary>
		[CurrencySelector(WalletAttribute.External, false)]
		private WalletGroupedMultiSelector wallets;
    }
}
