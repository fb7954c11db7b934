/*
 * Declares TContestSettingsFilter, a TBaseFilter subtype that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestSettingsFilter : TBaseFilter
  {
  }
}
