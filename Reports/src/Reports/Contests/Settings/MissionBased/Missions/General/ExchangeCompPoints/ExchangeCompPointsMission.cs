/*
 * A general mission that holds only its localized names and reports its kind as
 * MissionType.ExchangeCompPoints.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints
{
    /// <summary>
    /// The mission of exchanging comp points.
    /// </summary>
    internal class ExchangeCompPointsMission : Mission
    {
        /// <summary>
        /// The names go to the base unchanged; no copy or check is made here.
        /// </summary>
        public ExchangeCompPointsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, which MissionTypesEnumConverter maps to the server's mission type id.
        /// </summary>
        public override MissionType MissionType => MissionType.ExchangeCompPoints;
    }
}
