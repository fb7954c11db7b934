using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
	/// <summary>
	/// Root of the server explorer, the main window's tree: one folder for each folder beside this
	/// file whose reports are in the build, in the order shown.
	/// </summary>
	public class ServerExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "ServerExplorer";
		public override string Name => "Server Explorer";
		public override string ShortName => "SE";

		public override ICollection<ITreeConfigReportItem?> ReportTree =>
			new ITreeConfigReportItem[]
			{
				new Cashier.CashierFolder(),
			};
	}
}
