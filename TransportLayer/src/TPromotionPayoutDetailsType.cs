/*
 * Carries one public int per payout details kind; only the p2P field begins in lowercase.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionPayoutDetailsType : TBaseTransportObject
  {
    public int LEADERBOARD;
    public int LEVEL_BENEFIT;
    public int PROMOCODE;
    public int PROMOTION;
    public int p2P;
  }
}
