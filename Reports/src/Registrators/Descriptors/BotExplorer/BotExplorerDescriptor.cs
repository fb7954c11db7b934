using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
	/// <summary>
	/// The explorer of one bot, opened by the links of bot nicknames (BotExplorerLink): its
	/// summary, its poker sessions with its hands at their tables below, and the lock and unlock
	/// actions on it.
	/// </summary>
	public class BotExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "BotExplorer";
		public override string Name => "Bot Explorer";
		public override string ShortName => "BE";
		public override ReportDescriptor RootReport => new BotSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new BotPokerSessionsDescriptor() };

		public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new LockBotForBotAction(), new UnlockBotForBotAction() };
	}
}
