/*
 * Hour and minute as plain ints; no range check is applied here.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTime : TBaseTransportObject
	{
		public int hour;
		public int minute;

		public TTime()
		{
		}
	}
}
