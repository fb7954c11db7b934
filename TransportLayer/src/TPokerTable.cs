/*
 * Describes one poker table. Stakes, pot, rake and other amounts are TMoney, creator, owner and
 * closer are TInitiator, and type references are TGuid. Its attributes sit in attributesArray,
 * whereas TPokerSession and TPokerTableGroup name theirs attributes.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTable : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney ante;
        public TGuid[] attributesArray;
        public TMoney boot;
        public TInitiator closer;
        public TInitiator creator;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public string gameName;
        public int hands;
        public TMoney highStake;
        public string jackpotName;
        public TMoney lowStake;
        public string name;
        public TInitiator owner;
        public TMoney pointScore;
        public TMoney pot;
        public TMoney rake;
        public TGuid royaltyType;
        public TGuid scoringType;
        public int seats;
        public TGuid settingsId;
        public TGuid shareType;
        public DateTime? startDate;
        public bool tableSettingActive;
        public string[] tags;
    }
}
