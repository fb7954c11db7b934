/*
 * Filter for the agent revenue adjustment report that adds an agent login mask to the inherited
 * cash adjustment filter. The value entered in Agent is prepared with TLConverter.PrepareString
 * and written into the transport filter before the base class initializes the rest.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    class BLAgentAdjustmentRevenueFilter : ExternalCashAdjustmentFilter
    {
        /// <summary>
        /// Not readonly because the Agent setter changes it as the filter is edited.
        /// </summary>
        private string agent;

        protected BLAgentAdjustmentRevenueFilter(IServer server) : base(server)
        {
        }

        protected BLAgentAdjustmentRevenueFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLAgentAdjustmentRevenueFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Agent")]        
        [EditMaskString(EditMaskKeys.x)]
        public string Agent
        {
            get => agent;
            set => agent = value;
        }
        

        /// <summary>
        /// The cast expects a TAdjustmentListFilter and throws InvalidCastException for any other
        /// type; the mask is set before the base call, and the base result is returned.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TAdjustmentListFilter) baseFilter).userLoginMask = TLConverter.PrepareString(agent);
            return base.InitFilter(baseFilter);
        }

        public override String[] GetOrderProperties()
        {
            return new[]
            {
                "ReportPeriodWithTime", "Wallets", "Networks", "Agent", "Initiator", "Amount"
            };
        }
    }
}
