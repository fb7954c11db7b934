/*
 * Arguments for a gold jackpot adjustment; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetGoldJackpotAdjustmentArgs : TBaseTransportObject
  {
  }
}
