/*
 * Registers the agent explorer's report of transfers between the agent and players, loading
 * BLTransfersToPlayerForAgent rows through GET_AGENT_TO_PLAYER_TRANSFERS with
 * BLTransfersToPlayerForAgentFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The transfers between the explorer's agent and players.
	/// </summary>
	public class AgentTransfersToPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Transfers to players";
		/// <summary>
		/// Matches the agent-to-agent transfers descriptor member for member; the two differ only
		/// in method id, row type, filter, title and permission name, and neither defines actions.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;
		public override Type TargetObjectType => typeof(BLTransfersToPlayerForAgent);
		public override Type FilterReportType => typeof(BLTransfersToPlayerForAgentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent transfers to players (Agent Explorer)");
	}
}
