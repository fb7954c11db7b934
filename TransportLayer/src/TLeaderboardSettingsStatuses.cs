/*
 * Status codes stored as int instance fields, not constants, so each reads 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLeaderboardSettingsStatuses : TBaseTransportObject
  {
    public int ACTIVE;
    public int DISABLED;
  }
}
