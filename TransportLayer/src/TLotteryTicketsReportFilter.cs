/*
 * Filter subtype of TBaseFilter that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLotteryTicketsReportFilter : TBaseFilter
  {
  }
}
