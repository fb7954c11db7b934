/*
 * Lock variant of LockUnlockBotForBotAction: passing true limits it to bots whose status is
 * Online.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class LockBotForBotAction: LockUnlockBotForBotAction
	{
		public LockBotForBotAction() : base(true) { }

		protected override string Permission
		{
			get { return "Lock bot"; }
		}
		
		public override string GetCaption()
		{
			return "Lock bot";
		}
	}
}
