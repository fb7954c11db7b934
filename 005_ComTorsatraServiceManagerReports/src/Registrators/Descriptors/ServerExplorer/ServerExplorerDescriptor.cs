using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
	/// <summary>
	/// Root of the server explorer, the main window's tree: one folder for each folder beside this
	/// file, in the order shown.
	/// </summary>
	public class ServerExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "ServerExplorer";
		public override string Name => "Server Explorer";
		public override string ShortName => "SE";

		public override ICollection<ITreeConfigReportItem?> ReportTree =>
			new ITreeConfigReportItem[]
			{
				new CashierFolder(),
				new CasinoGamesFolder(),
				new RemoteSystemsFolder(),
				new RequestedReportsFolder(),
				new RummyGamesFolder(),
				new ShopFolder(),
				new ToolsFolder()
			};
	}
}
