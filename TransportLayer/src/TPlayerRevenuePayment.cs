/*
 * Revenue payment to a user for referred members: the member count, the revenue per member, the
 * total revenue and a nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerRevenuePayment : TIdentifiableTransportObject
  {
    public System.DateTime? date;
    public int referredMembers;
    public TMoney revenuePerMember;
    public TMoney totalRevenue;
    public TUser user;
  }
}
