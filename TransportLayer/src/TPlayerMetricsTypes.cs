namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the metrics a player statistic can measure that the client tells apart.
  /// </summary>
  public class TPlayerMetricsTypes : TBaseTransportObject
  {
    public int gainLoss;
    public int rake;
  }
}
