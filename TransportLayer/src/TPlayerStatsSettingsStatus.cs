namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of a player statistic's statuses, sent with the constants.
  /// </summary>
  public class TPlayerStatsSettingsStatus : TBaseTransportObject
  {
    public int active;
    public int stoped;
  }
}
