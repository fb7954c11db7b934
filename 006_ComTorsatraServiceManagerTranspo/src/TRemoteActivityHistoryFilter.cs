namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivityHistoryFilter : TBaseFilter
  {
  }
}
