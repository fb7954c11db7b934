/*
 * Declares the player access rules report: BLAccessRuleItem rows loaded through
 * LIST_USER_ACCESS_RULES and narrowed by BLPlayerAccessRulesFilter, with one action, opening a
 * rule, which is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The access rules of players, in the areas of their own dictionary.
	/// </summary>
	public class PlayerAccessRulesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Access rules";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_USER_ACCESS_RULES;
		/// <summary>
		/// The row type BLAccessRuleItem comes from the shared Users.Common.Rules namespace rather
		/// than a player-only one.
		/// </summary>
		public override Type TargetObjectType => typeof(BLAccessRuleItem);
		public override Type FilterReportType => typeof(BLPlayerAccessRulesFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player access rules (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new OpenPlayerAccessRuleAction()
		};
		/// <summary>
		/// The default and the sole ActionTree entry are the same type; adding actions leaves this
		/// default untouched.
		/// </summary>
		public override Type DefaultActionType => typeof(OpenPlayerAccessRuleAction);
	}
}
