/*
 * Arguments for lottery drawing info; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetLotteryInfoForDrawingArgs : TBaseTransportObject
  {
  }
}
