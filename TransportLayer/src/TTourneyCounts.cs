/*
 * Three integer counts: regular tourneys, sit-and-go tourneys and windfalls.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTourneyCounts : TBaseTransportObject
	{
		public int regularTourneyCount;
		public int sitandgoTourneyCount;
		public int windfallCount;

		public TTourneyCounts()
		{
		}
	}
}
