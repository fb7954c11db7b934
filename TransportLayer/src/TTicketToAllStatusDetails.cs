/*
 * Cancelled tournament status details that add a tournament guid and a tourney type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTicketToAllStatusDetails : TBaseCanceledTournamentStatusDetails
	{
		public TGuid tournamentId;
		public TGuid tournamentType;

		public TTicketToAllStatusDetails()
		{
		}
	}
}
