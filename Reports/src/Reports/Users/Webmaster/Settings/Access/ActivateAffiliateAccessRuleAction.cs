/*
 * Activates an affiliate access rule, adding only its own permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access
{
	internal class ActivateAffiliateAccessRuleAction : ActivateAccessRuleAction
	{
		protected override string Permission => "Activate affiliate access rule";
	}
}
