/*
 * Holds a game restriction's type and the date it was set, both fixed at construction. It is the
 * base of both restriction records.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    internal class BaseGameRestriction
    {
        public BaseGameRestriction(GameRestrictionType type, DateTime setOnDate)
        {
            Type = type;
            SetOnDate = setOnDate;
        }

        public GameRestrictionType Type { get; }

        public DateTime SetOnDate { get; }
    }
}
