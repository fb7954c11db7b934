/*
 * Identifiable tournament ticket: chips with an overridden flag, status and type, owner user, a
 * source caption and both caption kinds, tournament status, promo usage guid, and optional
 * creation, expiration and utilization dates with a utilization comment.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentTicket : TIdentifiableTransportObject
	{
		public TDecimal chips;
		public DateTime? creationDate;
		public DateTime? expirationDate;
		public bool overriddenChips;
		public TGuid promoUsageGuid;
		public TTournamentSettingsCaptionData settingsCaption;
		public string sourceCaption;
		public TGuid status;
		public TGuid ticketType;
		public TTournamentCaptionData tournamentCaption;
		public TGuid tournamentStatus;
		public TUser user;
		public string utilizationComment;
		public DateTime? utilizationDate;

		public TTournamentTicket()
		{
		}
	}
}
