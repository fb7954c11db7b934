namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player statistic: what it measures, by which step and dimensions, over which data filter,
  /// and whether the server is gathering it (status). Sent to create one and listed back.
  /// </summary>
  public class TPlayerStatisticsSettings : TIdentifiableTransportObject
  {
    public TGuid[] dimensions;
    public TGuid filter;
    public TGuid metrics;
    public string name;
    public TGuid status;
    public TGuid step;
  }
}
