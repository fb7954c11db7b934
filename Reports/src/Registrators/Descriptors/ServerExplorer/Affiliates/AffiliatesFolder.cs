using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// Top-level "Affiliates" folder: the affiliates, and the settings of affiliates, their access rules, registration settings and default percents.
	/// </summary>
	public class AffiliatesFolder : ReportFolder
	{
		public AffiliatesFolder()
			: base("Affiliates",
				new AffiliatesDescriptor(),
				new ReportFolder("Settings",
					new AffiliateAccessRulesDescriptor(),
					new AffiliateRegistrationSettingsDescriptor(),
					new DefaultAffiliatePercentsDescriptor()))
		{
		}
	}
}
