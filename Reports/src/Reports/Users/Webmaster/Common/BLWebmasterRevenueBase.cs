/*
 * Adds the affiliate account and campaign name to a revenue row. Both are read from one campaign
 * object built from the transport. When the transport has no campaign, or the campaign has no
 * affiliate, both columns come out null instead of throwing.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common
{
	/// <summary>
	/// A revenue row of an affiliate's referral, made through one of the affiliate's campaigns.
	/// </summary>
	internal abstract class BLWebmasterRevenueBase : BLRevenueBase
	{
		/// <summary>
		/// Null when the row is built by the parameterless constructor or when the transport
		/// carries no campaign.
		/// </summary>
		protected readonly BLAgentCampaign campaign;

		protected BLWebmasterRevenueBase()
		{
		}

		protected BLWebmasterRevenueBase(TAbstractWebmasterRevenue transport, IServer server) : base(transport, server)
		{
			campaign = transport.campaign == null ? null : new BLAgentCampaign(transport.campaign, server);
		}

		[CommonCategory]
		[DisplayText("Affiliate")]
		public string WebmasterAccount => campaign?.Webmaster?.Account;

		[CommonCategory]
		[DisplayText("Campaign")]
		public string CampaignName => campaign?.Name;
	}
}
