/*
 * Array of timeline items plus a hasMoreCompleted flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentTimeline : TBaseTransportObject
	{
		public bool hasMoreCompleted;
		public TTournamentTimelineItem[] items;

		public TTournamentTimeline()
		{
		}
	}
}
