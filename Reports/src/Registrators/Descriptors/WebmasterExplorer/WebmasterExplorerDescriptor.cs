using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The explorer of one affiliate, opened by the links of affiliate columns
	/// (AffiliateExplorerLink): its summary, the lock, unlock, alias and manual referring actions on it, its email settings and the statistics.
	/// </summary>
	public class WebmasterExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "WebmasterExplorer";
		public override string Name => "Affiliate Explorer";
		public override string ShortName => "AE";
		public override ReportDescriptor RootReport => new WebmasterSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[]
			{
				new WebmasterEmailSettingsDescriptor(), new AffiliatePercentsDescriptor(), new ReportFolder("Referring", new AffiliateReferredPlayersDescriptor()),
				new WebmasterStatisticsDescriptor()
			};

		public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new LockWebmasterAffiliateAction(), new UnlockWebmasterAffiliateAction(), new SetAffiliateAliasForAffiliateAction(),
				new ActionSeparator(), new ManualWebmasterReferringPlayerAction(), new ManualWebmasterReferringWebmasterAction()
			};
	}
}
