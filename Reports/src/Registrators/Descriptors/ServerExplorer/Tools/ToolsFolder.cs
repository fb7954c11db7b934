using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	/// <summary>
	/// Top-level "Tools" folder: the news and notifications folder and the tamper tokens.
	/// </summary>
	public class ToolsFolder : ReportFolder
	{
		public ToolsFolder() : base("Tools", new ITreeConfigReportItem[] { new NewsAndNotificationsFolder(), new TamperTokensDescriptor() })
		{ }
	}
}
