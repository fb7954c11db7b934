/*
 * Specializes the access rule opening action for players by supplying the permission names it
 * checks for editing and viewing.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access
{
    internal class OpenPlayerAccessRuleAction : OpenAccessRuleAction
    {
        protected override string EditPermission => "Edit player access rule";

        protected override string ViewPermission => "View player access rule";
    }
}
