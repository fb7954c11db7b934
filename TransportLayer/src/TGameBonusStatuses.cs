namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Ids of the game bonus statuses.
  /// </summary>
  public class TGameBonusStatuses : TBaseTransportObject
  {
    public int active;
  }
}
