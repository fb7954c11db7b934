/*
 * Defines the tournament-playing mission kind, which holds only the names passed unchanged to the
 * Mission base and reports MissionType.PlayTournaments so code comparing mission kinds can tell it
 * apart.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments
{
    /// <summary>
    /// The mission of playing tournaments.
    /// </summary>
    internal class PlayTournamentsMission : Mission
    {
        public PlayTournamentsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public override MissionType MissionType => MissionType.PlayTournaments;
    }
}
