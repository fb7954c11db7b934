/*
 * Activates an affiliate-player link by passing true to the shared activity action, under its own
 * permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	internal class ActivateWebmasterReferredPlayerAction : WebmasterReferredPlayerActivityAction
	{
		protected override string Permission => "Activate affiliate-player link (Affiliate Explorer)";

		public ActivateWebmasterReferredPlayerAction()
			: base(activateLink: true)
		{
		}
	}
}
