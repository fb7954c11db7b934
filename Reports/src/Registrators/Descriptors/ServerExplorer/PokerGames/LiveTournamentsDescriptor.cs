/*
 * Declares the live tournaments report: BLLivePokerTournament rows loaded through
 * GET_LIVE_POKER_TOURNAMENTS and narrowed by BLLivePokerTournamentFilter. It is tagged with the
 * POKER_LIVE_TOURNAMENTS feature key and has six actions, with opening as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The live poker tournaments: their settings opened, enabled and cloned, players registered,
	/// and a tournament completed or deleted.
	/// </summary>
	[Feature(FeatureKeys.POKER_LIVE_TOURNAMENTS)]
	public class LiveTournamentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Live tournaments";
		public override MethodId LoadingMethodId => MethodIdCM.GET_LIVE_POKER_TOURNAMENTS;
		public override Type TargetObjectType => typeof(BLLivePokerTournament);
		public override Type FilterReportType => typeof(BLLivePokerTournamentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Live tournaments (Server Explorer)");

		/// <summary>
		/// One ActionSeparator splits open, enable and clone from register, complete and delete.
		/// The trailing comma after the last entry is allowed in a C# array initializer.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new OpenLiveTournamentAction(),
				new EnableLiveTournamentSettingAction(),
				new CloneLiveTournamentAction(),
				new ActionSeparator(),
				new RegisterLiveTournamentPlayerAction(),
				new CompleteLiveTournamentAction(),
				new DeleteLiveTournamentAction(),
			};

		/// <summary>
		/// The same type as the first ActionTree entry.
		/// </summary>
		public override Type DefaultActionType => typeof(OpenLiveTournamentAction);
	}
}
