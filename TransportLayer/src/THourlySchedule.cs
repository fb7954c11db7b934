/*
 * Periodical schedule that adds one integer, everyTime, to TBasePeriodicalSchedule.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class THourlySchedule : TBasePeriodicalSchedule
	{
		public int everyTime;

		public THourlySchedule()
		{
		}
	}
}
