using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Agents
{
	/// <summary>
	/// Top-level "Agents" folder: the agents, and the settings of agents, their access rules and registration settings.
	/// </summary>
	public class AgentsFolder : ReportFolder
	{
		public AgentsFolder()
			: base("Agents",
				new AgentsDescriptor(),
				new ReportFolder("Settings",
					new AgentAccessRulesDescriptor(),
					new AgentRegistrationSettingsDescriptor()))
		{
		}
	}
}
