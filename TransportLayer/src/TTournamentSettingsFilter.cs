/*
 * Abstract tournament filter extended with a caption, tags and arrays of statuses, settings guids
 * and tourney types; the poker and windfall settings filters build on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentSettingsFilter : TAbstractTournamentFilter
	{
		public string caption;
		public TGuid[] status;
		public string[] tags;
		public TGuid[] tournamentSettingGuids;
		public TGuid[] tourneyTypes;

		public TTournamentSettingsFilter()
		{
		}
	}
}
