/*
 * Holds an entry number, an opponents-history flag, and the hero's and opponent's nicknames as
 * plain settable properties.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class BaseDetailedHandsHistoryBean
    {
        public int                  Entry { get; set; }
        public bool                 IsOpponentsHistory { get; set; }

        public String               HeroNickname { get; set; }
        public String               OpponentNickname { get; set; }
    }
}
