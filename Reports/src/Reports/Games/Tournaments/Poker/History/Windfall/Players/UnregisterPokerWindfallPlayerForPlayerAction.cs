/*
 * Unregisters a player from a windfall, starting from that player's windfall history row, through
 * the generic unregister action typed to BLPlayerPokerWindfallHistory. The constructor sets
 * tourneyTypeName to "windfall", and GetPermissions returns the Player Explorer permission name.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
	internal class UnregisterPokerWindfallPlayerForPlayerAction : BaseUnregisterPlayerForPlayerAction<BLPlayerPokerWindfallHistory>
    {
		public UnregisterPokerWindfallPlayerForPlayerAction() : base()
		{
			tourneyTypeName = "windfall";
		}

		public override PermissionsInfo GetPermissions() => 
			new PermissionsInfo("Unregister player from windfall (Player Explorer)");
	} 
}
