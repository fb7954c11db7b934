/*
 * Schedule period codes stored as int instance fields, not constants, so each reads 0 until
 * assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLeaderboardSchedulePeriods : TBaseTransportObject
  {
    public int ONLY_ONCE;
    public int HOURLY;
    public int DAILY;
    public int WEEKLY;
    public int MONTHLY;
  }
}
