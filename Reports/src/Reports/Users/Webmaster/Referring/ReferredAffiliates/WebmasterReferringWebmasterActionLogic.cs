/*
 * Sets up a manual referral in which one affiliate refers another affiliate, then opens the
 * referring form and loads the referrer's own sub-affiliate campaigns. The constructor turns the
 * webmaster into a generic user for the base class and passes the webmaster user type and the
 * refer-webmaster method id. It then fills the shared bean before any call runs. Call must run the
 * base logic first, then initialise the form, then load campaigns.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
	internal class WebmasterReferringWebmasterActionLogic : ManualRefferingActionLogicBase
	{
		private readonly BLWebmaster webmaster;

		private readonly ManualReferringForm form;

		public WebmasterReferringWebmasterActionLogic(BLWebmaster webmaster, IServer server)
			: base(UserHelper.ConvertWebmasterToUser(webmaster), SessionDataCache.Instance[server].Constants.UserTypes.Webmaster, MethodIdCM.REFER_WEBMASTER_BY_WEBMASTER, server)
		{
			this.webmaster = webmaster;
			bean.ReferrerUserType = "Affiliate";
			bean.ReferralUserType = "Affiliate";
			bean.IsSubReffering = true;
			// The form gets the bean only after the referrer type, referral type and sub-referring
			// flag are set on it; the find-user object type is set on the same bean right after.
			form = new ManualReferringForm(bean);
			bean.FindUserView.ObjectType = "affiliates";
		}

		public override void Call()
		{
			base.Call();
			form.InitForm();
			// Campaigns are loaded only after the form is initialised.
			LoadWebmasterCampaignsForWebmaster();
		}

		private void LoadWebmasterCampaignsForWebmaster()
		{
			ServerConstants.BLCampaignTypes campaignTypes = constants.CampaignTypes;
			BLCampaignFilter blCampaignFilter = new BLCampaignFilter(server)
			{
				WebmasterIds = new BLGUIDList(webmaster.Guid)
			};
			// The filter matches only this webmaster's GUID and only the SubAffiliate campaign
			// type, so other campaign types of the same webmaster are left out.
			blCampaignFilter.CampaignTypeSelector.SelectItems(campaignTypes.SubAffiliate);
			LoadWebmasterCampaigns(blCampaignFilter, webmaster);
		}
	}
}
