/*
 * Wraps a single bool in a transport object so it can be passed where one is expected.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBoolean: TBaseTransportObject {

  public bool value;
}
}
