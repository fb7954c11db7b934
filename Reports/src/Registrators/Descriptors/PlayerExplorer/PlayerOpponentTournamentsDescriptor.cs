using System;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The tournaments that the player played with an opponent, with the hands of the pair opened in the
	/// detailed hand history.
	/// </summary>
	public class PlayerOpponentTournamentsDescriptor : OpponentTournamentsDescriptor
	{
		public override Type TargetObjectType => typeof(PlayerOpponentTournamentReport);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament opponents (Player Explorer)");
	}
}
