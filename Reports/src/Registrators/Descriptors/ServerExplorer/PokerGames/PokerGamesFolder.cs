/*
 * Builds the Poker games folder, tagged with the POKER_BASE feature key, from a Settings subfolder
 * followed by the history and statistics reports. Each child descriptor keeps its own feature key.
 * Reports such as the statistics hands are not listed here; they are nested under their parents'
 * ReportTree.
 */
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
		/// <summary>
		/// The arguments are the folder name, then its children in the order given. The Settings
		/// subfolder, with its nine settings descriptors, is passed first, followed by the eleven
		/// report descriptors.
		/// </summary>
		public PokerGamesFolder()
			: base("Poker games",
				new ReportFolder("Settings",
					new PokerTableGroupsDescriptor(),
					new PokerBoostPoolsDescriptor(),
					new PokerTournamentsDescriptor(),
					new PokerSitNGoDescriptor(),
					new PokerBlindStructuresDescriptor(),
					new LiveTournamentsDescriptor(),
					new PokerTimeoutsSettingsDescriptor(),
					new PlayLimitsDescriptor(),
					new QuickSeatBlocksDescriptor()),
				new PokerTablesHistoryDescriptor(),
				new PokerGameSessionsDescriptor(),
				new PokerBoostPoolsHistoryDescriptor(),
				new PokerTournamentsHistoryDescriptor(),
				new PokerSitNGoHistoryDescriptor(),
				new PokerWindfallHistoryDescriptor(),
				new PokerGameStatisticsDescriptor(),
				new PokerTournamentStatisticsDescriptor(),
				new TournamentOpponentStatisticsDescriptor(),
				new SuspiciousPokerGameSessionsDescriptor(),
				new ContestsDescriptor())
		{
		}
	}
}
