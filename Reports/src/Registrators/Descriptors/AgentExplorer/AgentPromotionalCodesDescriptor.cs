/*
 * Registers the agent explorer's promotional codes report: BLPromoCodeListItemForAgent rows loaded
 * through GET_PROMOTIONAL_CODES and filtered with BLPromoCodeFilter, together with open, activate
 * and deactivate actions. The default action type is the open action, which is also the first
 * entry in the array.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The promotional codes that refer to the explorer's agent, opened, activated and deactivated from here.
	/// </summary>
	public class AgentPromotionalCodesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Promotional codes";
		/// <summary>
		/// The loading method and the filter have no agent in their names; only the row type and
		/// the action classes are agent-specific.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONAL_CODES;
		public override Type TargetObjectType => typeof(BLPromoCodeListItemForAgent);
		public override Type FilterReportType => typeof(BLPromoCodeFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent promotional codes (Agent Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenAgentPromotionalCodeAction(), new ActivateAgentPromotionalCodeAction(), new DeactivateAgentPromotionalCodeAction() };

		public override Type DefaultActionType => typeof(OpenAgentPromotionalCodeAction);
	}
}
