/*
 * Derives TBaseSchedule directly rather than the periodical base, and holds an array of explicit
 * start dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TOnceSchedule : TBaseSchedule
	{
		public TDateTime[] startDates;

		public TOnceSchedule()
		{
		}
	}
}
