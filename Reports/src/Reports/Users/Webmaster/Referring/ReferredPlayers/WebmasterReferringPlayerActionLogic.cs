/*
 * Opens the manual referring form for an affiliate who refers a player, then fills it with that
 * affiliate's campaigns. The constructor sets the referrer and referral types on the shared bean
 * and points the user search at players. Call runs the base call, initialises the form, then loads
 * the campaigns.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	internal class WebmasterReferringPlayerActionLogic : ManualRefferingActionLogicBase
	{
		private readonly BLWebmaster webmaster;

		private readonly ManualReferringForm form;

		/// <summary>
		/// The base gets the affiliate as a generic user, the player user type and the
		/// refer-player-by-affiliate method id.
		/// </summary>
		public WebmasterReferringPlayerActionLogic(BLWebmaster webmaster, IServer server)
			: base(UserHelper.ConvertWebmasterToUser(webmaster), SessionDataCache.Instance[server].Constants.UserTypes.Player, MethodIdCM.REFER_PLAYER_BY_WEBMASTER, server)
		{
			this.webmaster = webmaster;
			bean.ReferrerUserType = "Affiliate";
			bean.ReferralUserType = "Player";
			// The form is built before FindUserView.ObjectType is set, so it must not depend on
			// that value at construction.
			form = new ManualReferringForm(bean);
			bean.FindUserView.ObjectType = "players";
		}

		public override void Call()
		{
			base.Call();
			form.InitForm();
			// Campaigns load after InitForm, so the loaded list lands in an initialised form.
			LoadWebmasterCampaignsForPlayers();
		}

		private void LoadWebmasterCampaignsForPlayers()
		{
			ServerConstants.BLCampaignTypes campaignTypes = constants.CampaignTypes;
			// The filter holds only this affiliate's guid, so other affiliates' campaigns are
			// excluded.
			BLCampaignFilter blCampaignFilter = new BLCampaignFilter(server)
			{
				WebmasterIds = new BLGUIDList(webmaster.Guid)
			};
			// Players can only be referred under this affiliate's cost-per-acquisition or
			// revenue-share campaigns.
			blCampaignFilter.CampaignTypeSelector.SelectItems(campaignTypes.CostPerAcquisition, campaignTypes.RevenueShare);
			LoadWebmasterCampaigns(blCampaignFilter, webmaster);
		}
	}
}
