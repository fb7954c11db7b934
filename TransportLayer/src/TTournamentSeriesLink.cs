/*
 * Links two settings in a series, each given by guid and number, through a slot guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentSeriesLink : TBaseTransportObject
	{
		public TGuid fromSettingsId;
		public int fromSettingsNumber;
		public TGuid slot;
		public TGuid toSettingsId;
		public int toSettingsNumber;

		public TTournamentSeriesLink()
		{
		}
	}
}
