/*
 * TBaseFilter criteria for tournament settings: a caption plus arrays of game names, statuses,
 * settings guids and tourney types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFindTournamentSettingsFilter : TBaseFilter
	{
		public string caption;
		public string[] gameNames;
		public TGuid[] statuses;
		public TGuid[] tournamentSettingGuids;
		public TGuid[] tourneyTypes;

		public TFindTournamentSettingsFilter()
		{
		}
	}
}
