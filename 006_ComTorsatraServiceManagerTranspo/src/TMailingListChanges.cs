namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMailingListChanges : TBaseTransportObject
  {
  }
}
