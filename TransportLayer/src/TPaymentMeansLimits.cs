/*
 * Payment means limits: a flag forbidding duplicates and a per-player maximum count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansLimits: TBaseTransportObject {

  public bool forbidDuplicatedPaymentMeans;

  public long maxPaymentMeansPerPlayer;

}
}
