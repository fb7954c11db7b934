/*
 * Arguments to register a player: player, tournament and settings guids, a registration type and a
 * ticket starting stack.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRegisterTournamentPlayerArgs : TBaseTransportObject
	{
		public TGuid playerId;
		public TGuid registrationType;
		public TDecimal ticketStartingStack;
		public TGuid tournamentId;
		public TGuid tournamentSettingsGuid;

		public TRegisterTournamentPlayerArgs()
		{
		}
	}
}
