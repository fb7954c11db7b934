/*
 * Builds the "News & Notifications" folder from five descriptors in a fixed order: news, player
 * notifications, player mailing list, mass bonus list and affiliate mailing list. Each folder
 * instance gets its own new descriptor objects.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class NewsAndNotificationsFolder: ReportFolder {
		public NewsAndNotificationsFolder() : base("News & Notifications",
			new ITreeConfigReportItem[]
			{
				new NewsListItemDescriptor(), new PlayerNotificationDescriptor(),
				new PlayerMailingListDescriptor(), new MassBonusListDescriptor(), new AffiliateMailingList()
			})
		{ }
	}
}
