using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// Top-level poker folder, as the rummy one: a "Settings" subfolder first, then the poker
	/// club-game and poker tournament reports.
	/// </summary>
	[Feature(FeatureKeys.POKER_BASE)]
	public class PokerGamesFolder : ReportFolder
	{
		public PokerGamesFolder()
			: base("Poker games",
				new ReportFolder("Settings",
					new PokerTableGroupsDescriptor(),
					new PokerBoostPoolsDescriptor(),
					new PokerTimeoutsSettingsDescriptor(),
					new PlayLimitsDescriptor(),
					new QuickSeatBlocksDescriptor(),
					new LiveTournamentsDescriptor()),
				new PokerGameStatisticsDescriptor(),
				new SuspiciousPokerGameSessionsDescriptor(),
				new ContestsDescriptor(),
				new PokerTournamentStatisticsDescriptor(),
				new TournamentOpponentStatisticsDescriptor())
		{
		}
	}
}
