/*
 * Carries one recorded hand as a plain data object, with identity inherited from
 * TIdentifiableTransportObject. Every member is a public field with no logic, so whatever fills or
 * reads it must set the fields itself. Table, tournament and setting references are TGuid values
 * rather than nested objects. TPokerHand extends it, and TPlayerHistoryHand nests it.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryHand : TIdentifiableTransportObject
    {
        public TBanInfo[] bans;
        public bool bountyJackpotWin;
        public TCaptcha[] captchas;
        public TMoney compPoints;
        public DateTime? endDate;
        public string gameName;
        public int? level;
        public string name;
        public long number;
        public int playersCount;
        public TMoney rake;
        public int roundNumber;
        public int seats;
        public DateTime? startDate;
        public TGuid[] tableAttributes;
        public TGuid tableId;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public TPlayerThirdPartySoft[] thirdPartySoft;
        public TGuid tournamentId;
        public string tournamentName;
        public TGuid tournamentSettingId;
        public TGuid tournamentType;
        public TGameWinner[] winners;
    }
}
