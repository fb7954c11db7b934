/*
 * A general mission that holds only its localized names and reports its kind as
 * MissionType.EarnCompPoints.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints
{
    /// <summary>
    /// The mission of earning comp points.
    /// </summary>
    internal class EarnCompPointsMission : Mission
    {
        /// <summary>
        /// The names go to the base unchanged; no copy or check is made here.
        /// </summary>
        public EarnCompPointsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.EarnCompPoints;
    }
}
