using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    /// <summary>
    /// One mission of a mission-based contest: its kind, names, place in the list, the points a
    /// hit earns and the prize given at once for it.
    /// </summary>
    internal abstract class Mission
    {
        protected Mission(IReadOnlyList<MissionName> names)
        {
            Names = names;
        }

        public abstract MissionType MissionType { get; }

        public IReadOnlyList<MissionName> Names { get; }

        public int MissionNumber { get; set; }

        /// <summary>
        /// Null means no limit.
        /// </summary>
        public int? MaxHitsPerParticipant { get; set; }

        public decimal MissionPoints { get; set; }

        public bool Paused { get; set; }

        public bool Hidden { get; set; }

        public BLBaseBonusSetting InstantPrize { get; set; }
    }
}
