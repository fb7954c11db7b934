/*
 * Tournament settings filter narrowed further by a series name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentSettingsFilter : TTournamentSettingsFilter
	{
		public string seriesName;

		public TPokerTournamentSettingsFilter()
		{
		}
	}
}
