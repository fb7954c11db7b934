using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// Top-level "Players" folder: the players found by a search, the players online, the suspicious ones, the players' limits, the changes of their levels, their statistics (winners, losers, visits), and the settings of
	/// players, their access rules, registration settings, disconnection protection and levels.
	/// </summary>
	public class PlayersFolder : ReportFolder
	{
		public PlayersFolder()
			: base("Players",
				new PlayersDescriptor(),
				new OnlinePlayersDescriptor(),
				new SuspiciousPlayersDescriptor(),
				new PlayersLimitsDescriptor(),
				new LevelChangesDescriptor(),
				new ReportFolder("Statistics",
					new WinnersDescriptor(),
					new LosersDescriptor(),
					new VisitsByClientDescriptor(),
					new VisitsByOSDescriptor()),
				new ReportFolder("Settings",
					new PlayerAccessRulesDescriptor(),
					new PlayerRegistrationSettingsDescriptor(),
					new PlayerDisconnectionProtectionDescriptor(),
					new CompPointsLevelsDescriptor()))
		{
		}
	}
}
