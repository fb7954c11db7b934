namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCashoutMean : TIdentifiableTransportObject
  {
  }
}
