/*
 * Filters deposit limits by currency and payment system type GUIDs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDepositLimitsFilter: TBaseFilter {

  public TGuid[] currencies;
  public TGuid[] paymentSystemTypes;

}
}
