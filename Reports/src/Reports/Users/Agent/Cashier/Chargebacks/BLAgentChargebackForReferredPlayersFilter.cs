/*
 * Filter for the agent chargeback report. It is built on the cash-operation list filter and marked
 * serializable and without paging. GetTransport lets the shared InitFilter fill an operation list
 * filter and then clears its wallets, so no wallet restriction set by the base is sent. The only
 * ordering property is the report period with time.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks
{
    using System;
    using System.Runtime.Serialization;

    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    internal class BLAgentChargebackForReferredPlayersFilter : BLCashOperationListFilter
    {
        protected BLAgentChargebackForReferredPlayersFilter()
        {
        }

        protected BLAgentChargebackForReferredPlayersFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor. It hands the stored state to the base, since this class
        /// adds no fields of its own.
        /// </summary>
        protected BLAgentChargebackForReferredPlayersFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            var filter = new TOperationListFilter();
            this.InitFilter(filter);

            // Must come after InitFilter; otherwise the base would fill wallets again.
            filter.wallets = null;

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "ReportPeriodWithTime" };
        }
    }
}
