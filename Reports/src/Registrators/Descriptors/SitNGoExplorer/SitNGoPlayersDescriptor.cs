using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	/// <summary>
	/// The players registered in the explorer's sit'n'go run; a player still registered can be
	/// unregistered, and the players can be given a bonus.
	/// </summary>
	public class SitNGoPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_PLAYERS;
		public override Type TargetObjectType => typeof(BLTournamentPlayers);
		public override Type FilterReportType => typeof(BLTournamentPlayersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Sit'n'go players (Sit'n'go Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new UnregisterSitNGoPlayerAction(), new GiveBonusForTournamentPlayerAction() };
	}
}
