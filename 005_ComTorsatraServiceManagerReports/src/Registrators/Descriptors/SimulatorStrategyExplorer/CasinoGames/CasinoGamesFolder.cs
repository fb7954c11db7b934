using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames
{
	/// <summary>
	/// The "Casino games" folder of the Simulator Strategy Explorer, for the reports of the strategy's
	/// Casino games; none of them is in the build yet.
	/// </summary>
	public class CasinoGamesFolder : ReportFolder
	{
		public CasinoGamesFolder()
			: base("Casino games")
		{
		}
	}
}
