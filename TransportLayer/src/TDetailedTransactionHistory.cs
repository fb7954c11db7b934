/*
 * Identifiable record of one transaction with seven amount fields and seven initial balance
 * fields, plus a date, details, operation type, initiator and user.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TDetailedTransactionHistory : TIdentifiableTransportObject
	{
		public TMoney bonusAmount;
		public TMoney cashAmount;
		/// <summary>
		/// Nullable, so a record may hold no date at all.
		/// </summary>
		public DateTime? date;
		public string details;
		public TMoney gameBonusAmount;
		/// <summary>
		/// Has no pocket word in its name, unlike the other six initial balance fields.
		/// </summary>
		public TMoney initialBalance;
		public TMoney initialBonusBalance;
		public TMoney initialGameBonusBalance;
		public TMoney initialLiveTicketBalance;
		public TMoney initialTicketBalance;
		public TMoney initialTmTicketBalance;
		public TMoney initialTournamentMoneyBalance;
		public TInitiator initiator;
		public TMoney liveTicketAmount;
		public TGuid operationType;
		public TMoney ticketAmount;
		public TMoney tmTicketAmount;
		public TMoney tournamentMoneyAmount;
		public TUser user;

		public TDetailedTransactionHistory()
		{
		}
	}
}
