namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the tournament setting statuses.
  /// </summary>
  public class TTourneySettingsStatuses : TBaseTransportObject
  {
    public int closed;
    public int virgin;
  }
}
