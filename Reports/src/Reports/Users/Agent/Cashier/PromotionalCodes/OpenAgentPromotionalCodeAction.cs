/*
 * Agent version of opening a promotional code. It passes the agent-specific view and edit
 * permissions to the inherited action.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

    internal class OpenAgentPromotionalCodeAction : OpenPromotionalCodeAction
    {
        public OpenAgentPromotionalCodeAction()
            : base("View agent promotional code (Agent Explorer)", "Edit agent promotional code (Agent Explorer)")
        {
        }
    }
}
