/*
 * Deactivates an affiliate-player link by passing false to the shared activity action, under its
 * own permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	internal class DeactivateWebmasterReferredPlayerAction : WebmasterReferredPlayerActivityAction
	{
		protected override string Permission => "Deactivate affiliate-player link (Affiliate Explorer)";

		public DeactivateWebmasterReferredPlayerAction()
			: base(activateLink: false)
		{
		}
	}
}
