/*
 * Describes the Server Explorer report of agent registration and login settings. Rows load through
 * GET_AGENT_REGISTRATION_SETTINGS as BLAgentRegistrationSettings objects, and the one edit action
 * is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Agents
{
	/// <summary>
	/// The registration and login settings of agents, edited from here.
	/// </summary>
	public class AgentRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Registration settings";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REGISTRATION_SETTINGS;
		public override Type TargetObjectType => typeof(BLAgentRegistrationSettings);
		/// <summary>
		/// Uses BLEmptyFilter, as the affiliate registration settings report does.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent registration settings (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditAgentRegistrationSettingsAction()
		};
		/// <summary>
		/// Matches the sole ActionTree entry, EditAgentRegistrationSettingsAction.
		/// </summary>
		public override Type DefaultActionType => typeof(EditAgentRegistrationSettingsAction);
	}
}
