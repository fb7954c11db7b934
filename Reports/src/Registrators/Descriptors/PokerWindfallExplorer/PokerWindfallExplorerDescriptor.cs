using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer
{
	/// <summary>
	/// Explorer of one poker windfall run, opened by the links of its name
	/// (PokerWindfallExplorerLink): its summary, its players, its tables and its actions history.
	/// </summary>
	public class PokerWindfallExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "PokerWindfallExplorer";
		public override string Name => "Windfall Explorer";
		public override string ShortName => "WE";
		public override ReportDescriptor RootReport => new PokerWindfallSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerWindfallPlayersDescriptor(), new PokerWindfallTablesDescriptor(), new PokerWindfallActionsHistoryDescriptor() };
	}
}
