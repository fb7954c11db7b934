/*
 * Collects the inputs of an agent payment request (agent GUIDs, comment, e-mail template GUID and
 * a sub-agents flag) and converts them to a TAgentPaymentRequest through TLConverter when
 * CreateTransport is called.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    class BLAgentPaymentRequest : ITransportable<TAgentPaymentRequest>
    {
        private readonly ICollection<BLBaseGUID> agentIds;
        private readonly string comment;
        private readonly BLBaseGUID emailTemplateGuid;
        private readonly bool includeAllSubAgents;

        public BLAgentPaymentRequest(ICollection<BLBaseGUID> agentIds, string comment, BLBaseGUID emailTemplateGuid, bool includeAllSubAgents)
        {
            // The collection is kept by reference, not copied, so changes the caller makes to it
            // before CreateTransport show up in the transport.
            this.agentIds = agentIds;
            this.comment = comment;
            this.emailTemplateGuid = emailTemplateGuid;
            this.includeAllSubAgents = includeAllSubAgents;
        }

        public TAgentPaymentRequest CreateTransport()
        {
            return new TAgentPaymentRequest { agentIds = TLConverter.PrepareGUIDArray(agentIds), comment = TLConverter.PrepareString(comment), emailTemplateGuid = TLConverter.PrepareGuid(emailTemplateGuid), includeAllSubAgents = includeAllSubAgents };
        }
    }
}
