using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// Top-level "Affiliates" folder: the settings of affiliates, their access rules and registration settings.
	/// </summary>
	public class AffiliatesFolder : ReportFolder
	{
		public AffiliatesFolder()
			: base("Affiliates",
				new ReportFolder("Settings",
					new AffiliateAccessRulesDescriptor(),
					new AffiliateRegistrationSettingsDescriptor()))
		{
		}
	}
}
