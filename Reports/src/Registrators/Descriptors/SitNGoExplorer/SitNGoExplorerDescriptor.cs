using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	/// <summary>
	/// Explorer of one sit'n'go run, opened by the links of its name (SitNGoExplorerLink): its
	/// summary, its tables, its players (a registered one can be unregistered), and the lobby visibility
	/// actions.
	/// </summary>
	public class SitNGoExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "SitNGoExplorer";
		public override string Name => "Sit'n'go Explorer";
		public override string ShortName => "SNGE";
		public override ReportDescriptor RootReport => new SitNGoSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new SitNGoTablesDescriptor(), new SitNGoPlayersDescriptor(), new SitNGoActionsHistoryDescriptor() };

		public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new HideTournamentAction(), new ShowTournamentAction() };
	}
}
