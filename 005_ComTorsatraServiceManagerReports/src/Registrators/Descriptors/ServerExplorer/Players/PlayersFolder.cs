using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// Top-level "Players" folder: the settings of players, their access rules and registration settings.
	/// </summary>
	public class PlayersFolder : ReportFolder
	{
		public PlayersFolder()
			: base("Players",
				new ReportFolder("Settings",
					new PlayerAccessRulesDescriptor(),
					new PlayerRegistrationSettingsDescriptor(),
					new PlayerDisconnectionProtectionDescriptor()))
		{
		}
	}
}
