/*
 * Inherits startDate, periodsCount and timeZone from the schedule bases and adds nothing.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDailySchedule : TBasePeriodicalSchedule
  {
  }
}
