namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestRemoteActivitySource : TBaseTransportObject
  {
  }
}
