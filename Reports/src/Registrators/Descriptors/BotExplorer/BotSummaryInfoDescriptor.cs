/*
 * Registers the bot explorer's root report: a BLBotsList record loaded through GET_BOT_SUMMARY
 * under a BLGUIDListFilter, shown as a card with the filter hidden, and offering lock and unlock
 * actions for the bot.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
	/// <summary>
	/// The summary of the explorer's bot, the root report of the Bot Explorer.
	/// </summary>
	public class BotSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_SUMMARY;
		/// <summary>
		/// The row type is the bots list type, not one specific to a summary, even though the
		/// method id and the title speak of a summary.
		/// </summary>
		public override Type TargetObjectType => typeof(BLBotsList);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bot summary info (Bot Explorer)");
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new LockBotForBotAction(), new UnlockBotForBotAction() };
	}
}
