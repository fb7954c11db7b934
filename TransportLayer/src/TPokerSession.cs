/*
 * Records one poker table session as a wide set of public fields. Money amounts are TMoney, table
 * and setting references are TGuid, the user is a TUser and the clan is a TInitiator.
 * elapsedTimeMillis is a plain long beside nullable start and finish dates, so it holds a value,
 * zero by default, even when finishDate is null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerSession : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney ante;
        public bool archived;
        public TGuid[] attributes;
        public TBanInfo banInfo;
        public TMoney bets;
        public TMoney bootAmount;
        public TMoney buyIn;
        public TMoney cap;
        public TCaptcha captcha;
        public TInitiator clan;
        public TGuid[] clients;
        public TMoney closingBalance;
        public TMoney compPoints;
        public long elapsedTimeMillis;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public string gameName;
        public int hands;
        public TMoney highStake;
        public TMoney initialBalance;
        public string[] ipAddresses;
        public TMoney jackpotFee;
        public string jackpotName;
        public TMoney jackpotPayout;
        public string[] loginDeviceIds;
        public TMoney lowStake;
        public TMoney net;
        public TGuid[] operatingSystems;
        public TMoney payOff;
        public TMoney pointScore;
        public TMoney rake;
        public int seats;
        public TGuid shareType;
        public DateTime? startDate;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public string[] tags;
        public TGuid[] thirdPartySoft;
        public string uiReferrer;
        public TUser user;
        /// <summary>
        /// A single string, unlike the ipAddresses and loginDeviceIds arrays.
        /// </summary>
        public string userAgents;
        public TMoney win;
        public TMoney winLoss;
    }
}
