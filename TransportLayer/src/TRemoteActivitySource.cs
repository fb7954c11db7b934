/*
 * Names a remote activity source and holds its id; TPromotionRemoteActivitySource derives from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivitySource : TBaseTransportObject
  {
    public string name;
    public TGuid sourceId;
  }
}
