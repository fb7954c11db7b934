/*
 * Defines the knock-out mission kind, which carries nothing but the names passed unchanged to the
 * Mission base and reports MissionType.KickPlayers so code comparing mission kinds can tell it
 * apart.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers
{
    /// <summary>
    /// The mission of knocking players out of tournaments.
    /// </summary>
    internal class KickPlayersMission : Mission
    {
        public KickPlayersMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public override MissionType MissionType => MissionType.KickPlayers;
    }
}
