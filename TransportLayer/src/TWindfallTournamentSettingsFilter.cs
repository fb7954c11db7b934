/*
 * Tournament settings filter narrowed by a tournament jackpot name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWindfallTournamentSettingsFilter : TTournamentSettingsFilter
	{
		public string tournamentJackpotName;

		public TWindfallTournamentSettingsFilter()
		{
		}
	}
}
