namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCsvValidationResult : TBaseTransportObject
  {
  }
}
