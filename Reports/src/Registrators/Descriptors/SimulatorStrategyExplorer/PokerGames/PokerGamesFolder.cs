using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames
{
	/// <summary>
	/// The "Poker games" folder of the Simulator Strategy Explorer, for the reports of the strategy's
	/// Poker games; no report of the first commit is for a strategy's games, so it stays empty.
	/// </summary>
	public class PokerGamesFolder : ReportFolder
	{
		public PokerGamesFolder()
			: base("Poker games")
		{
		}
	}
}
