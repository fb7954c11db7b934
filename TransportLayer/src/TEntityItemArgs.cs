/*
 * Argument type holding an array of TGuid ids; TEmailTemplateItemArgs builds on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEntityItemArgs : TBaseTransportObject
  {
    public TGuid[] ids;
  }
}
