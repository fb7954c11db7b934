using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	/// <summary>
	/// A campaign of an affiliate with what it brought in.
	/// </summary>
	internal class BLRevenueFromCampaign : BLReportBase
	{
		public BLRevenueFromCampaign(TRevenueFromCampaign transport, IServer server) : base(transport, server)
		{
			Campaign = new BLAgentCampaign(transport.campaign, server);
		}

		public BLAgentCampaign Campaign { get; }
	}
}
