/*
 * Arguments of an unban on tables: only an array of identifiers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TUnbanPlayerOnTableArgs : TBaseTransportObject
  {
    public TGuid[] ids;
  }
}
