using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	/// <summary>
	/// Explorer of one poker tournament run, opened by the links of its name (TournamentExplorerLink):
	/// its summary, its tables, its players, its actions history, and the lobby visibility actions.
	/// </summary>
	public class TournamentExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "TournamentExplorer";
		public override string Name => "Tournament Explorer";
		public override string ShortName => "TE";
		public override ReportDescriptor RootReport => new TournamentSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new TournamentTablesDescriptor(), new TournamentPlayersDescriptor(), new TournamentActionsHistoryDescriptor() };

		public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new HideTournamentAction(), new ShowTournamentAction() };
	}
}
