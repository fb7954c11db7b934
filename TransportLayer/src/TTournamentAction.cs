/*
 * Identifiable record of one tournament operation for a player: amounts by money kind, operation
 * and registration types, initiator, details, and the tournament as a string.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentAction : TIdentifiableTransportObject
	{
		public TMoney bonusAmount;
		public TMoney cashAmount;
		public DateTime? date;
		public string details;
		public TInitiator initiator;
		public TMoney liveTicketAmount;
		public TGuid operationType;
		public TGuid playerGuid;
		public string playerLogin;
		public TGuid registrationType;
		public TMoney ticketAmount;
		public TMoney tmTicketAmount;
		public string tournament;
		public TMoney tournamentMoneyAmount;
		/// <summary>
		/// Nullable, so besides true and false it may be left unset.
		/// </summary>
		public bool? wasPrizeTicket;

		public TTournamentAction()
		{
		}
	}
}
