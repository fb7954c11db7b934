/*
 * Adds a TDateTime startDate to the period count and time zone from TBaseSchedule.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBasePeriodicalSchedule : TBaseSchedule
  {
    public TDateTime startDate;
  }
}
