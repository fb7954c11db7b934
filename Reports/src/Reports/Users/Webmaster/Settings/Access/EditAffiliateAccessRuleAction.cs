/*
 * Opening an affiliate access rule, with separate permission names for editing and viewing.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access
{
	internal class EditAffiliateAccessRuleAction : OpenAccessRuleAction
	{
		protected override string EditPermission => "Edit affiliate access rule";

		protected override string ViewPermission => "View affiliate access rule";
	}
}
