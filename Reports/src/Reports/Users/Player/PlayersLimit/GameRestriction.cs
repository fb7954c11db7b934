/*
 * Restriction record whose period name is fixed at construction. Chips limit, time limit and name
 * are settable afterwards, and both limits are nullable.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    internal class GameRestriction : BaseGameRestriction
    {
        public GameRestriction(DateTime setOnDate, GameRestrictionType type, string periodName) : base(type, setOnDate)
        {
            PeriodName = periodName;
        }

        public string PeriodName { get; }
        public Money? ChipsLimit { get; set; }
        public long? TimeLimit { get; set; }
        public string Name { get; set; }
    }
}
