/*
 * Declares TBotStrategyExpensesFilter, a TBaseFilter subtype with no added fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategyExpensesFilter : TBaseFilter
  {
  }
}
