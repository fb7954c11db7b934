/*
 * Unlock variant of the bot row action: passing false enables it only for bots whose status is
 * Locked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class UnlockBotAction: LockUnlockBotAction
	{
		public UnlockBotAction() : base(false) { }

		protected override string Permission
		{
			get { return "Unlock bot"; }
		}
		
		public override string GetCaption()
		{
			return "Unlock bot";
		}
	}
}
