/*
 * Tournament settings variant with blind, jackpot and points references, a jackpot amount, totals
 * in and out, fantasy, royalty and scoring types, street and fantasy timeouts as longs, and
 * localized descriptions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerWindfallSettings : TAbstractTournamentSettings
	{
		public TGuid blindId;
		public TLocalizedString[] descriptions;
		public long fantasyTimeout;
		public TGuid fantasyType;
		public long firstStreetTimeout;
		public TMoney jackpotAmount;
		public TGuid jackpotId;
		public long nextStreetTimeout;
		public TGuid pointsId;
		public TGuid royaltyType;
		public TGuid scoringType;
		public int? showRecentWinnersMinMultiplier;
		public TMoney totalIn;
		public TMoney totalOut;

		public TPokerWindfallSettings()
		{
		}
	}
}
