/*
 * Declares no members, so only the type itself differs from TBaseTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TUpdateLotteryPrizePaymentArgs : TBaseTransportObject
  {
  }
}
