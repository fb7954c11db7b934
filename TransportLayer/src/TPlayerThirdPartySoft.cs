/*
 * Pairs a nickname with a soft array of GUIDs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPlayerThirdPartySoft: TBaseTransportObject {

  public string nickname;
  public TGuid[] soft;
}
}
