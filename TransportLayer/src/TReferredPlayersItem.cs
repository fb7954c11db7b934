/*
 * Describes one player brought in by a referring agent. It holds the agent, campaign type,
 * referral info, group membership lists and money figures for the player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TReferredPlayersItem : TIdentifiableTransportObject
  {
    public TGuid agentId;
    public string agentLogin;
    public TGuid campaignType;
    public TMoney currentBalance;
    public TMoney earnedCompPoints;
    public TLastRevenueDetails lastRevenueDetails;
    /// <summary>
    /// Revenue has both a paid and an unpaid figure, while deposit and rake each have a total and
    /// an unpaid figure. This type holds no sums of these values.
    /// </summary>
    public TMoney paidRevenue;
    public TGuid[] permanentlyExcludedFromGroups;
    public TGuid[] permanentlyIncludedInGroups;
    public TPlayer player;
    public TReferringInfo referringInfo;
    public System.DateTime? registrationDate;
    public TGuid[] simplyIncludedInGroups;
    public TMoney totalDeposit;
    public TMoney totalRake;
    public TMoney unpaidDeposit;
    public TMoney unpaidRake;
    public TMoney unpaidRevenue;
  }
}
