namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTable : TIdentifiableTransportObject
  {
  }
}
