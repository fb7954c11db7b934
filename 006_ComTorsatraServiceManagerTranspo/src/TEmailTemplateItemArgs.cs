namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateItemArgs : TBaseTransportObject
  {
    public TGuid templateType;
  }
}
