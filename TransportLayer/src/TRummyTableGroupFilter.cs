/*
 * Filters rummy table groups by activity, date period, game names and name; a null activity is a
 * third state.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTableGroupFilter : TBaseFilter
  {
    public bool? activity;
    public TDateRange datePeriod;
    public string[] gameNames;
    public string name;
  }
}
