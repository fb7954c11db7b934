/*
 * Gives the shared open-access-rule action the agent-specific permission names for editing and for
 * viewing a rule; all behaviour comes from the base.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
    class EditAgentAccessRuleAction : OpenAccessRuleAction
    {
        #region Overrides of OpenAccessRuleAction

        protected override string EditPermission { get; } = "Edit agent access rule";
        protected override string ViewPermission { get; } = "View agent access rule";

        #endregion Overrides of OpenAccessRuleAction
    }
}
