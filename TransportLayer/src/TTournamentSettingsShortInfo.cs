/*
 * Identifiable short view of tournament settings: caption data, schedule, starting stack and
 * status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentSettingsShortInfo : TIdentifiableTransportObject
	{
		public TTournamentSettingsCaptionData caption;
		public TBaseSchedule schedule;
		public TDecimal startingStack;
		public TGuid status;

		public TTournamentSettingsShortInfo()
		{
		}
	}
}
