using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Bots
{
	/// <summary>
	/// Top-level "Bots" folder: the bots list.
	/// </summary>
	public class BotsFolder : ReportFolder
	{
		public BotsFolder()
			: base("Bots",
				new BotsDescriptor())
		{
		}
	}
}
