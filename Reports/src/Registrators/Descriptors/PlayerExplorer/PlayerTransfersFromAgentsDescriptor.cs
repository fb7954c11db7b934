/*
 * Describes the Player Explorer report of transfers that agents made to a player. Rows load
 * through GET_AGENT_TO_PLAYER_TRANSFERS as BLTransfersToPlayerForPlayer objects under a
 * player-scoped filter, with no actions or child reports of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The transfers that agents made to the player.
	/// </summary>
	public class PlayerTransfersFromAgentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Transfers from agents";
		/// <summary>
		/// The method name reads from the agent's side, while the row and filter types are the
		/// player's.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;
		public override Type TargetObjectType => typeof(BLTransfersToPlayerForPlayer);
		public override Type FilterReportType => typeof(BLTransfersToPlayerForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player transfers from agents (Player Explorer)");
	}
}
