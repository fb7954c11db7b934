/*
 * Applies one status to the products listed in ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TUpdateProductStatusArgs: TIdentifiableTransportObject {

  public TGuid[] ids;

  public TGuid status;

}
}
