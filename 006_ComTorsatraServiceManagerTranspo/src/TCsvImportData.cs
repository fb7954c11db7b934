namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCsvImportData : TBaseTransportObject
  {
  }
}
