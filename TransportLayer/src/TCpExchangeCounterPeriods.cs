namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Periods over which a comp-points exchange limit is counted.
  /// </summary>
  public class TCpExchangeCounterPeriods : TBaseTransportObject
  {
    public int MONTHLY;
  }
}
