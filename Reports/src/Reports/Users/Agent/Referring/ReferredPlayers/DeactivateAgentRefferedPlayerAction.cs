/*
 * Deactivation variant of the agent-player link action: it passes false to its base and declares
 * its own permission string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	class DeactivateAgentRefferedPlayerAction : AgentRefferedPlayerActivityAction
	{
		public DeactivateAgentRefferedPlayerAction() : base(false)
		{ }

		protected override string Permission => "Deactivate agent-player link (Agent Explorer)";
	}
}
