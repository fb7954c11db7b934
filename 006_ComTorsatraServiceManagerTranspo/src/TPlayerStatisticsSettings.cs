namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerStatisticsSettings : TBaseTransportObject
  {
    public TGuid[] dimensions;
    public TGuid filter;
    public TGuid metrics;
    public string name;
    public TGuid step;
  }
}
