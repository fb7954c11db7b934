namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the medal types, sent with the constants.
  /// </summary>
  public class TMedalTypes : TBaseTransportObject
  {
    public int icon;
    public int medal;
    public int privateMedal;
  }
}
