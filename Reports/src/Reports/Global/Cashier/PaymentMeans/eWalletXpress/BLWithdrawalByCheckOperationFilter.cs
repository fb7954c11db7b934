/*
 * Defines a report filter that adds an affiliate account mask and a status selector to a period
 * filter. GetTransport copies both values through TLConverter into a new TChecksListFilter. It
 * then passes that object to InitFilter so the inherited filter settings are added before it is
 * returned.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress
{
    [Serializable]
    [ClassVersion("1.3")]
	[Paging]
    class BLWithdrawalByCheckOperationFilter : BLRepPeriodFilter
    {
        private string accountMask;

		/// <summary>
		/// The status choices are bound to the dictionary key named in this attribute rather than
		/// set in code.
		/// </summary>
		[DictionarySelector("DYID_PAYMENT_OP_MANUAL_STATUSES", true)]
		private TypesSelector status;

        protected BLWithdrawalByCheckOperationFilter(IServer server)
            : base(server)
        { }

        /// <summary>
        /// Serialization constructor; all restoring is delegated to the base constructor, since
        /// this class adds no handling of its own.
        /// </summary>
        protected BLWithdrawalByCheckOperationFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        protected BLWithdrawalByCheckOperationFilter()
        { }

        public override Object GetTransport()
        {
            var result = new TChecksListFilter()
            {
                accountMask = TLConverter.PrepareString(AccountMask),
                status = TLConverter.PrepareSelected(Status)
            };
            
			// InitFilter works on the same object after both fields are set, so the returned
			// transport carries the inherited settings as well.
			InitFilter(result);
			return result;
        }

		[FilterCategory]
		[DisplayText("Status")]
		public TypesSelector Status
		{
			get { return status; }
			set { status = value; }
		}
        
		[FilterCategory]
        [DisplayText("Affiliate login")]
        [EditMaskString(EditMaskKeys.FirstNameMask)]
        public string AccountMask 
		{ 
			get { return accountMask; }
			set { accountMask = value; }
		}

		public override string[] GetOrderProperties()
		{
			// These strings must match the property names exactly, because they are referred to by
			// name.
			return new string[] {	"ReportPeriod", "AccountMask", "Status" };
		}

	}
}
