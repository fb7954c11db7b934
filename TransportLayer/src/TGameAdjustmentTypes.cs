namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the kinds of game pot adjustments that the client tells apart.
  /// </summary>
  public class TGameAdjustmentTypes : TBaseTransportObject
  {
    public int deviationOdds;
    public int settingChange;
    public int winning;
  }
}
