/*
 * Narrows the agent-to-agent transfer filter to a fixed list of referring agent ids. It reuses the
 * inherited criterion properties but builds its own transport. Only the referred-agent mask, the
 * initiator mask, the transfer types and the ids are copied, so the date, amount, referrer-mask
 * and face criteria are not sent. The object then goes to the inherited InitFilter.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    class BLTransfersToAgentForAgentFilter : BLTransfersToAgentFilter, IGUIDListFilter
    {
        /// <summary>
        /// This field is not written on serialization and the serialization constructor does not
        /// set it, so a deserialized filter has null ids until Ids is assigned.
        /// </summary>
        [NonSerialized]
        BLGUIDList agentIds;

        public BLTransfersToAgentForAgentFilter(IServer server) : base(server) { }

        protected BLTransfersToAgentForAgentFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        protected BLTransfersToAgentForAgentFilter() { }

        public override object GetTransport()
        {
            TAgentToAgentTransferFilter filter = new TAgentToAgentTransferFilter();


            filter.refAgentLoginMask = TLConverter.PrepareString(this.RefAgentLogin);
            filter.initiatorLoginMask = TLConverter.PrepareString(this.InitiatorLogin);
            // Uses the three-argument PrepareGUIDArray overload, unlike the base filter.
            filter.transferDirection = TLConverter.PrepareGUIDArray(this.TransfersType, false, false);
            // The id list takes the place of the referrer login mask that the base filter sends.
            filter.agentIds = TLConverter.PrepareGUIDArray(agentIds);
            
            this.InitFilter(filter);

            return filter;
        }

        public BLGUIDList Ids
        {
            get { return agentIds; }
            set { agentIds = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Lists only the criteria that this view shows.
            return new string[] { nameof(this.Wallets), nameof(this.InitiatorLogin), nameof(this.RefAgentLogin), nameof(this.TransfersType) };
        }
    }
}
