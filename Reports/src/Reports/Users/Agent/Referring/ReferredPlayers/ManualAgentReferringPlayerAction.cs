/*
 * Menu action, captioned "Refer player" and guarded by its permission string, that casts the
 * single selected object to an agent summary. It then starts the referring flow for that agent on
 * the summary's server, so any other selected type fails at the cast.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    class ManualAgentReferringPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Refer player";
        }

        protected override string Permission =>
            "Refer player to agent (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            var summaryInfo = (BLAgentSummaryInfo) selectedObject;
            new AgentReferringPlayerActionLogic(summaryInfo.AgentInfo, summaryInfo.Server).Call();
        }
    }
}
