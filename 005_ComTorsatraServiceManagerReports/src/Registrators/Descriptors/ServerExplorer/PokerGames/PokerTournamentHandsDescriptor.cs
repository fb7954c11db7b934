using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands of a poker tournament.
	/// </summary>
	public class PokerTournamentHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(BLBasePokerTournamentHand);
		public override Type FilterReportType => typeof(BLPokerTournamentHandFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournaments history (Server Explorer)");
	}
}
