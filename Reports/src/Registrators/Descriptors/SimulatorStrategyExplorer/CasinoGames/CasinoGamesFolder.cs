using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames
{
	/// <summary>
	/// The "Casino games" folder of the Simulator Strategy Explorer, for the reports of the strategy's
	/// Casino games; no report of the first commit is for a strategy's games, so it stays empty.
	/// </summary>
	public class CasinoGamesFolder : ReportFolder
	{
		public CasinoGamesFolder()
			: base("Casino games")
		{
		}
	}
}
