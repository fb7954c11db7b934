/*
 * Filter for periodic counters by counter types, period types and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPeriodicCountersFilter : TBaseFilter
  {
    public TGuid[] counterTypes;
    public TDateRange dateRange;
    public TGuid[] periodTypes;
  }
}
