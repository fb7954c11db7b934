/*
 * Periodical schedule with a day of month, a weekday of month, an array of months of year and a
 * day-of-month type guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TMonthlySchedule : TBasePeriodicalSchedule
	{
		public int dayOfMonth;
		public int[] monthOfYear;
		public TGuid typeDayOfMonth;
		public int weekdayOfMonth;

		public TMonthlySchedule()
		{
		}
	}
}
