/*
 * Number of tickets for one ticket cost, the element type of TLiveTournamentInfo summaries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTicketSummary : TBaseTransportObject
	{
		public int numberOfTickets;
		public TMoney ticketCost;

		public TTicketSummary()
		{
		}
	}
}
