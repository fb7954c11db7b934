/*
 * Periodical schedule with days of week as ints and an everyWeeks interval.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWeeklySchedule : TBasePeriodicalSchedule
	{
		public int[] daysOfWeek;
		public int everyWeeks;

		public TWeeklySchedule()
		{
		}
	}
}
