/*
 * Unlock variant of LockUnlockBotForBotAction: passing false limits it to bots whose status is
 * Locked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class UnlockBotForBotAction: LockUnlockBotForBotAction
	{
		public UnlockBotForBotAction() : base(false) { }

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
