using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased
{
    /// <summary>
    /// The parameters of a mission-based contest: its missions in order, and whether the
    /// leaderboard is hidden from players.
    /// </summary>
    internal class MissionBasedContestSettingParameters : ContestSettingParameters
    {
        public MissionBasedContestSettingParameters(bool hideLeaderboard, IList<Mission> missions)
        {
            HideLeaderboard = hideLeaderboard;
            Missions = missions;
        }

        public bool HideLeaderboard { get; set; }

        public IList<Mission> Missions { get; }
    }
}
