/*
 * Revenue payment filter by a date range, a login and a TDecimalRange of total revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerRevenuePaymentFilter : TBaseFilter
  {
    public TDateRange date;
    public string login;
    public TDecimalRange totalRevenue;
  }
}
