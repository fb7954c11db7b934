/*
 * Describes the Jokerslot subgames report of the Player Explorer.
 * GET_PLAYER_JOKERSLOT_SUBGAMES_LIST loads BLJokerslotSubgameForPlayer rows, and no actions are
 * attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The Jokerslot subgames the player has played, with the player's sessions, rounds and money.
	/// </summary>
	public class PlayerJokerslotSubgamesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Jokerslot subgames";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_JOKERSLOT_SUBGAMES_LIST;
		/// <summary>
		/// Both the record type and the filter type are the player variants from the Jokerslot
		/// casino settings namespace; keep them paired.
		/// </summary>
		public override Type TargetObjectType => typeof(BLJokerslotSubgameForPlayer);
		public override Type FilterReportType => typeof(BLJokerslotSubgameForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Jokerslot subgames (Player Explorer)");
	}
}
