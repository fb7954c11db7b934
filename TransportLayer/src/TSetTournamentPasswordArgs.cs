/*
 * Arguments carrying a password string for the tournament with the given guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TSetTournamentPasswordArgs : TBaseTransportObject
	{
		public string password;
		public TGuid tournamentGuid;

		public TSetTournamentPasswordArgs()
		{
		}
	}
}
