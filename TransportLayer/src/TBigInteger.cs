/*
 * Carries a big integer as a string value rather than as a fixed-width numeric field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBigInteger: TBaseTransportObject {

  public string value;

}
}
