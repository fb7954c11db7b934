/*
 * Suspicion settings: a black list check flag and a maximum ratio.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TSuspicionSettings: TIdentifiableTransportObject {

  public bool checkUserInBlackList;
  public TDecimal maxRatio;
}
}
