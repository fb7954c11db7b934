using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames
{
	/// <summary>
	/// The "Poker games" folder of the Simulator Strategy Explorer, for the reports of the strategy's
	/// Poker games; none of them is in the build yet.
	/// </summary>
	public class PokerGamesFolder : ReportFolder
	{
		public PokerGamesFolder()
			: base("Poker games")
		{
		}
	}
}
