/*
 * TBaseFilter for tickets: creation date and utilization-or-expiration date ranges, player login,
 * nickname and guids, faces, statuses, share, source and game meta types, internal ids, promo
 * usage guid, source tournament and target settings names, and wallet pocket arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentTicketFilter : TBaseFilter
	{
		public TDateRange creationDate;
		public string[] faces;
		public TGuid[] gameMetaTypes;
		public TGuid[] internalId;
		public TGamerLogin login;
		public TGamerNickname nickname;
		public TGuid[] playerGuids;
		public TGuid promoUsageGuid;
		public TGuid[] shareTypes;
		public string sourceTournamentName;
		public TGuid[] statuses;
		public string targetTournamentSettingsName;
		public TGuid[] ticketSourceTypes;
		public TDateRange utilizationOrExpirationDate;
		public TGuid[] walletsForCashPockets;
		public TGuid[] walletsForTmPockets;

		public TTournamentTicketFilter()
		{
		}
	}
}
