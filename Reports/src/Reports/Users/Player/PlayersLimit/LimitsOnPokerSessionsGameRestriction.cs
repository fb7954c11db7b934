/*
 * Restriction record for poker-session limits. It holds a cooldown and a loss limit, each with a
 * full and a remaining period and a finish date. The loss limit adds a full and a remaining
 * amount, and a Deleting flag sits alongside. All of these stay settable after construction.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    internal class LimitsOnPokerSessionsGameRestriction : BaseGameRestriction
    {
        public LimitsOnPokerSessionsGameRestriction(GameRestrictionType type, DateTime setOnDate) : base(type, setOnDate)
        {
        }

        public bool Cooldown { get; set; }
        public DateTime CooldownFinishDate { get; set; }
        public long? CooldownPeriod { get; set; }
        public long? CooldownPeriodLeft { get; set; }
        public bool Deleting { get; set; }
        public Money? LossAmount { get; set; }
        public Money? LossAmountLeft { get; set; }
        public DateTime LossFinishDate { get; set; }
        public long? LossPeriod { get; set; }
        public long? LossPeriodLeft { get; set; }
    }
}
