/*
 * Describes the contests report of the Player Explorer and marks it with the CONTESTS feature key.
 * GET_PLAYERS_CONTEST_LIST fills ContestParticipantForPlayerReport rows, and no actions are
 * attached.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The contests that the player takes part in, with the player's place and prize.
	/// </summary>
	[Feature(FeatureKeys.CONTESTS)]
	public class PlayerContestsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Contests";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_CONTEST_LIST;
		public override Type TargetObjectType => typeof(ContestParticipantForPlayerReport);
		/// <summary>
		/// ContestReportFilter has no player prefix, unlike most filters in this tree. It comes
		/// from the leaderboards list namespace, so it is shared with that code.
		/// </summary>
		public override Type FilterReportType => typeof(ContestReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player contests (Player Explorer)");
	}
}
