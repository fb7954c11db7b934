namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestType : TIdentifiableTransportObject
  {
  }
}
