/*
 * Describes the Server Explorer report of affiliate access rules, loaded through
 * LIST_USER_ACCESS_RULES as BLAccessRuleItem rows with BLAffiliateAccessRulesFilter. The agent
 * access rules report uses the same method and row type, with its own filter and actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// The access rules of affiliates, in the areas of their own dictionary.
	/// </summary>
	public class AffiliateAccessRulesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Access rules";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_USER_ACCESS_RULES;
		public override Type TargetObjectType => typeof(BLAccessRuleItem);
		public override Type FilterReportType => typeof(BLAffiliateAccessRulesFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate access rules (Server Explorer)");
		/// <summary>
		/// Declared as a list of nullable action items, though both entries here are set. Each read
		/// builds a new array.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditAffiliateAccessRuleAction(), new ActivateAffiliateAccessRuleAction()
		};
		/// <summary>
		/// The edit action, also the first in ActionTree, is the default.
		/// </summary>
		public override Type DefaultActionType => typeof(EditAffiliateAccessRuleAction);
	}
}
