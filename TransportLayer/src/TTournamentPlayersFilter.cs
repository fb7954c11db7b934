/*
 * TBaseFilter for tournament players: faces, login, nickname, IP address, device guids, statuses,
 * tournament guids and a fraud filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentPlayersFilter : TBaseFilter
	{
		public string[] faces;
		public TFraudFilter fraudFilter;
		public string ipAddress;
		public string login;
		public TGuid[] loginDeviceGuids;
		public string nickname;
		public TGuid[] status;
		public TGuid[] tournamentGuids;

		public TTournamentPlayersFilter()
		{
		}
	}
}
