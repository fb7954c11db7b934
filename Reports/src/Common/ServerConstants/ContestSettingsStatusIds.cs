/*
 * Reads the active and disabled contest setting status ids from the transport's leaderboard
 * settings statuses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of a contest setting.
    /// </summary>
    public class ContestSettingsStatusIds
    {
        public ContestSettingsStatusIds(TLeaderboardSettingsStatuses transport)
        {
            // The transport type is named for leaderboards, while this class speaks of contests.
            // The values are copied across unchanged.
            Active = new BLBaseGUID(0L, transport.ACTIVE);
            Disabled = new BLBaseGUID(0L, transport.DISABLED);
        }

        public BLBaseGUID Active { get; }

        public BLBaseGUID Disabled { get; }
    }
}
