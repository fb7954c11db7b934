using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
	/// <summary>
	/// Top-level "Promotions" folder: the promotions, their usages and the bonus rewards they paid.
	/// </summary>
	public class PromotionsFolder : ReportFolder
	{
		public PromotionsFolder()
			: base("Promotions",
				new PromotionsDescriptor(),
				new PromotionUsagesDescriptor(),
				new BonusRewardsDescriptor())
		{
		}
	}
}
