/*
 * Lock variant of the bot row action: passing true enables it only for bots whose status is
 * Online.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class LockBotAction: LockUnlockBotAction
	{
		public LockBotAction() : base(true) { }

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
