/*
 * Minimum and maximum registering counts as plain ints; nothing here keeps the minimum at or below
 * the maximum.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TSngSettings : TBaseTransportObject
	{
		public int maxRegistering;
		public int minRegistering;

		public TSngSettings()
		{
		}
	}
}
