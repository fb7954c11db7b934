namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateType : TIdentifiableTransportObject
  {
  }
}
