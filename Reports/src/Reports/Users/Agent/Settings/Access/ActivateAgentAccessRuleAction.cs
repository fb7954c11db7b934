/*
 * Specializes the access-rule activation action for agents by supplying its own permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
    internal class ActivateAgentAccessRuleAction : ActivateAccessRuleAction
    {
        protected override string Permission => "Activate agent access rule";
    }
}
