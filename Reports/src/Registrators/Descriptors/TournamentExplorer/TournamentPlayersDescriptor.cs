/*
 * Describes the players report of the Tournament Explorer. BLTournamentPlayers rows are loaded
 * through GET_TOURNAMENT_PLAYERS with a BLTournamentPlayersFilter, and a single bonus action is
 * attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	/// <summary>
	/// The players registered in the explorer's tournament run, who can be given a bonus.
	/// </summary>
	public class TournamentPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_PLAYERS;
		public override Type TargetObjectType => typeof(BLTournamentPlayers);
		public override Type FilterReportType => typeof(BLTournamentPlayersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament players (Tournament Explorer)");

		/// <summary>
		/// GiveBonusForTournamentPlayerAction is the only action and is created anew on each read.
		/// Unlike the summary card, this descriptor does not override VisibleFilter or
		/// IsShowAsCard.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new GiveBonusForTournamentPlayerAction() };
	}
}
