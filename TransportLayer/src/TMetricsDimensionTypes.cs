namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the dimensions a player statistic can be split by that the client tells apart.
  /// </summary>
  public class TMetricsDimensionTypes : TBaseTransportObject
  {
    public int wallet;
  }
}
