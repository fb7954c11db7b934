/*
 * Records one player's game session as public fields. Balances, bets, payouts and jackpot amounts
 * are TMoney, the game is a TGameName and the player is a TGamer. gainLossPercent is a long here,
 * while TPlayerRound declares its gainLossPercent as TDecimal. Client, operating system, IP
 * address and login device id lists are arrays.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGameSession : TIdentifiableTransportObject
    {
        public bool archived;
        public TGuid availabilityType;
        public TMoney bets;
        public TMoney buyIn;
        public TGuid[] clients;
        public TMoney closingBalance;
        public string comment;
        public TMoney compPoints;
        public DateTime? endDate;
        public string face;
        public TMoney gainLossAmount;
        public long gainLossPercent;
        public TGameName game;
        public long gameCount;
        public TMoney initialBalance;
        public string[] ipAddresses;
        public TMoney jackpotFee;
        public TMoney jackpotPayout;
        public string[] loginDeviceIds;
        public TGuid[] operatingSystems;
        public TMoney payouts;
        public TGamer player;
        public int? playerShortId;
        public string roomName;
        public DateTime? startDate;
        public TGuid wallet;
    }
}
