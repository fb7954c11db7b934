namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWeightTable : TIdentifiableTransportObject
  {
  }
}
