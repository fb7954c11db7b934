/*
 * Records one round of play for a player, linked to its session by sessionId. It resembles
 * TPlayerGameSession but uses its own names: gainLoss with a TDecimal gainLossPercent, and a
 * single balance field.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerRound : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TMoney bets;
        public TMoney compPoints;
        public string face;
        public DateTime? finishDate;
        public TMoney gainLoss;
        public TDecimal gainLossPercent;
        public TGameName game;
        public TMoney jackpotFee;
        public int number;
        public TMoney payouts;
        public TGamer player;
        public int? playerShortId;
        public string roomName;
        public TGuid sessionId;
        public DateTime? startDate;
    }
}
