/*
 * Opens promotional code creation for the agent selected in the agent summary. It builds a user
 * from the summary row's login, full name and key, with the agent user type taken from the session
 * cache constants. That user and the row type BLPromoCodeListItemForAgent are passed to
 * PromotionalCodeActionLogic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.ReportsBase;

    internal class CreatePromotionalCodeForAgentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Add promotional code";
        }

        protected override string Permission => "Add agent promotional code (Agent Explorer)";

        protected override async void Execute(BLBase selectedObject)
        {
            // The selection must be a BLAgentSummaryInfo, or the cast throws InvalidCastException.
            BLAgentSummaryInfo agent = (BLAgentSummaryInfo)selectedObject;
            var server = agent.Server;
            var userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            // The user is assembled from summary fields rather than loaded, and its type is fixed
            // to agent.
            var user = new BLUser(server)
            {
                Name = agent.AgentLogin,
                FullName = agent.FullName,
                Guid = agent.Guid,
                UserType = userTypes.Agent
            };

            // The agent row type is passed along with the user and the server.
            await new PromotionalCodeActionLogic(user, server, typeof (BLPromoCodeListItemForAgent)).Call();
        }
    }
}
