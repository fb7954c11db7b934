/*
 * Filter for the agent revenue payment report: it keeps a date range, an agent login mask and a
 * face filter, edited through its properties, and GetTransport turns them into a
 * TAgentRevenuePaymentFilter. Wallets in the order list is inherited from BLMultiCashWalletFilter,
 * since this class declares no such property.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    class BLAgentPaymentFilter : BLMultiCashWalletFilter
    {
        private BLDateTimeRange datePeriod;
        private string agentLogin;
        private FaceFilter networks;

        protected BLAgentPaymentFilter(IServer server) : base(server)
        {
        }

        protected BLAgentPaymentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAgentPaymentFilter()
        {
        }

        /// <summary>
        /// Each call builds a new transport filter and converts the three fields with TLConverter.
        /// InitFilter then runs on that same object and its return value is not used, so only the
        /// changes InitFilter makes to the passed object reach the result.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TAgentRevenuePaymentFilter();
            filter.loginMask = TLConverter.PrepareString(agentLogin);
            filter.reportDate = TLConverter.PrepareDateRange(datePeriod);
            filter.agentNetwork = TLConverter.PrepareNetworkNamesArray(networks);
            InitFilter(filter);
            return filter;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriod;
            set => datePeriod = value;
        }

        [FilterCategory]
        [DisplayText("Agent")]
        [EditMaskString(EditMaskKeys.x)]        
        public string AgentLogin
        {
            get => agentLogin;
            set => agentLogin = value;
        }

        [FilterCategory]
        [DisplayText("Face")]        
        [Feature(FeatureKeys.FACES_ADMINS)]
        public FaceFilter Networks
        {
            get => networks;
            set => networks = value;
        }

        public override String[] GetOrderProperties()
        {
            return new[] { "DatePeriod", "Wallets", "AgentLogin", "Networks" };
        }
    }
}
