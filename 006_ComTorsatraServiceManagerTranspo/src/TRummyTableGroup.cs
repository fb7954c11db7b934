namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTableGroup : TIdentifiableTransportObject
  {
  }
}
