/*
 * Leaderboard type codes stored as int instance fields, not constants, so each reads 0 until
 * assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLeaderboardTypes : TBaseTransportObject
  {
    public int CASH_DROP;
    public int CASH_DROP_V2;
    public int HHB;
    public int LOTTERY;
    public int MISSION_BASED;
  }
}
