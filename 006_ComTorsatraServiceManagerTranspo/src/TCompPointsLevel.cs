namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCompPointsLevel : TIdentifiableTransportObject
  {
  }
}
