using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak
{
    /// <summary>
    /// The mission of getting a winning streak in casino games.
    /// </summary>
    internal class GetWinningStreakMission : Mission
    {
        public GetWinningStreakMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public override MissionType MissionType => MissionType.GetWinningStreak;
    }
}
