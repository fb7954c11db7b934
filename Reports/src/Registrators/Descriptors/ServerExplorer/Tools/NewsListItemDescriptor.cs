/*
 * Describes the news report, with BLNewsListItem rows loaded through GET_NEWS_LIST and
 * BLNewsFilter as its filter. It is guarded by a permission named "News", and editing is its
 * default action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class NewsListItemDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "News";
		public override MethodId LoadingMethodId => MethodIdCM.GET_NEWS_LIST;
		public override Type TargetObjectType => typeof(BLNewsListItem);
		public override Type FilterReportType => typeof(BLNewsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("News");

		/// <summary>
		/// Edit and clone come before the separator; publish, archive and delete follow it.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditNewsAction(), new CloneNewsAction(), new ActionSeparator(), new PublishNewsAction(),
			new ArchiveNewsAction(), new DeleteNewsAction()
		};
		public override Type DefaultActionType => typeof(EditNewsAction);
	}
}
