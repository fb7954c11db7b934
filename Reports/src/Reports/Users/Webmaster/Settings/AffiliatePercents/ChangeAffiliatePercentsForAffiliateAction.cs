/*
 * The "Change percents" action from the Affiliate Explorer, which only changes the permission
 * name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class ChangeAffiliatePercentsForAffiliateAction : ChangeAffiliatePercentsAction
	{
		public override string GetCaption()
		{
			return "Change percents";
		}

		protected override string Permission => "Change affiliate percents (Affiliate Explorer)";
	}
}
