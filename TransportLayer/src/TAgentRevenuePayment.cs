/*
 * Records one revenue payment to an agent: counts of referred agents and players, revenue split by
 * source, a separately stored total, a comment, and nullable start and payment dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentRevenuePayment : TIdentifiableTransportObject
  {
    public TAgentInfo agent;
    public string comment;
    public System.DateTime? date;
    public long referredAgents;
    public long referredPlayers;
    public TMoney revenueFromAgents;
    public TMoney revenueFromPlayers;
    public TMoney revenueFromPlayersDeposits;
    public System.DateTime? startDate;
    public TMoney totalRevenue;
  }
}
