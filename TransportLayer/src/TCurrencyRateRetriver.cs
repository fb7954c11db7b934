/*
 * Pairs a code string with a labelDisplay string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCurrencyRateRetriver: TBaseTransportObject {

  public string code;
  public string labelDisplay;
}
}
