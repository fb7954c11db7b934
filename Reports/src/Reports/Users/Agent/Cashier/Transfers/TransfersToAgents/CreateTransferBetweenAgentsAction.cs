/*
 * Menu action that starts a transfer from an agent to one of the agents it referred. Execute takes
 * the selected row as the referred agent and the controller's root object as the referring agent's
 * summary. It passes both to CreateTransferBetweenAgentsActionLogic and calls Call on it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    class CreateTransferBetweenAgentsAction : CreateTransferAction
    {
        public override string GetCaption()
        {
            return "Transfer";
        }

        protected override string Permission
        {
            get { return "Make transfer to referred agent (Agent Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Both casts are unchecked: a selection that is not a BLAgentReferredAgent, or a root
            // that is not a BLAgentSummaryInfo, throws InvalidCastException.
            var refAgent = (BLAgentReferredAgent)selectedObject;
            var agent = (BLAgentSummaryInfo)controller.GetRootObject();

            new CreateTransferBetweenAgentsActionLogic(refAgent, agent).Call();
        }
    }
}
