/*
 * Wraps the transport's thirteen campaign type codes as BLBaseGUID values, each built with 0 as
 * its first argument. It also offers two fixed groupings, one for sub-agent types and one for
 * agent-player types, that callers can test membership against.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLCampaignTypes {
    private readonly BLBaseGUID costPerAcquisition;
    private readonly BLBaseGUID revenueShare;
    private readonly BLBaseGUID subAffiliate;
    private readonly BLBaseGUID agentRevenueShareOnline;
    private readonly BLBaseGUID agentRevenueShareOffline;
    private readonly BLBaseGUID subAgentOnline;
    private readonly BLBaseGUID subAgentOffline;
    private readonly BLBaseGUID agentGrossRevenueOffline;
    private readonly BLBaseGUID agentGrossRevenueOnline;
    private readonly BLBaseGUID subAgentGrossOffline;
    private readonly BLBaseGUID subAgentGrossOnline;
    private readonly BLBaseGUID agentRevenuePerVipMember;
    private readonly BLBaseGUID agentPayPerAcquisition;


    public BLCampaignTypes( TCampaignTypes campaignTypes ) {
      // The transport mixes snake_case and camelCase field names. Keep the exact spellings, such
      // as agentrevenueShareOnline, when mapping here.
      costPerAcquisition = new BLBaseGUID( 0, campaignTypes.cost_per_acquisition );
      revenueShare = new BLBaseGUID( 0, campaignTypes.revenue_share );
      subAffiliate = new BLBaseGUID( 0, campaignTypes.sub_affiliate );

      agentRevenueShareOnline = new BLBaseGUID( 0, campaignTypes.agentrevenueShareOnline );
      agentRevenueShareOffline = new BLBaseGUID( 0, campaignTypes.agentRevenueShareOffline );
      subAgentOnline = new BLBaseGUID( 0, campaignTypes.subAgentOnline );
      subAgentOffline = new BLBaseGUID( 0, campaignTypes.subAgentOffline );
      agentGrossRevenueOffline = new BLBaseGUID( 0, campaignTypes.agentGrossRevenueOffline );
      agentGrossRevenueOnline = new BLBaseGUID( 0, campaignTypes.agentGrossRevenueOnline );
      subAgentGrossOffline = new BLBaseGUID( 0, campaignTypes.subAgentGrossOffline );
      subAgentGrossOnline = new BLBaseGUID( 0, campaignTypes.subAgentGrossOnline );
      agentRevenuePerVipMember = new BLBaseGUID( 0, campaignTypes.agentRevenuePerVipMember );
      agentPayPerAcquisition = new BLBaseGUID( 0, campaignTypes.agentPayPerAcquisition );
    }

    /// <summary>
    /// Cost per acquisition, revenue share and sub-affiliate are not in either grouping below.
    /// </summary>
    public BLBaseGUID CostPerAcquisition { get { return costPerAcquisition; } }
    public BLBaseGUID RevenueShare { get { return revenueShare; } }
    public BLBaseGUID SubAffiliate { get { return subAffiliate; } }
    public BLBaseGUID SubAgentOnline { get { return subAgentOnline; } }
    public BLBaseGUID SubAgentOffline { get { return subAgentOffline; } }
    public BLBaseGUID AgentRevenueShareOnline { get { return agentRevenueShareOnline; } }
    public BLBaseGUID AgentRevenueShareOffline { get { return agentRevenueShareOffline; } }
    public BLBaseGUID AgentGrossRevenueOffline { get { return agentGrossRevenueOffline; } }
    public BLBaseGUID AgentGrossRevenueOnline { get { return agentGrossRevenueOnline; } }
    public BLBaseGUID SubAgentGrossOffline { get { return subAgentGrossOffline; } }
    public BLBaseGUID SubAgentGrossOnline { get { return subAgentGrossOnline; } }
    public BLBaseGUID AgentRevenuePerVipMember { get { return agentRevenuePerVipMember; } }
    public BLBaseGUID AgentPayPerAcquisition { get { return agentPayPerAcquisition; } }


    /// <summary>
    /// Builds a new four-element array on every get. Changes to it never reach this object, and
    /// because arrays are fixed-size, Add or Remove through ICollection throws
    /// NotSupportedException. SubAffiliate is not in this set.
    /// </summary>
    public ICollection<BLBaseGUID> SubAgentCampaignTypes { get { return new [] { subAgentOnline,subAgentOffline,subAgentGrossOffline,subAgentGrossOnline }; } }


    /// <summary>
    /// Also built fresh on each get, with six agent types. Contains on the result uses BLBaseGUID's
    /// own equality.
    /// </summary>
    public ICollection<BLBaseGUID> AgentPlayerCampaignTypes { get { return new[] { agentPayPerAcquisition, agentRevenueShareOnline, agentRevenueShareOffline, agentGrossRevenueOffline, agentGrossRevenueOnline, agentRevenuePerVipMember }; } }
  }
}
