/*
 * Keeps the two player statistic statuses from the transport as read-only ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Statuses of a player statistic: gathered (Active) or stopped.
    /// </summary>
    public class BLPlayerStatsSettingsStatus
    {
        public BLPlayerStatsSettingsStatus(TPlayerStatsSettingsStatus transport)
        {
            Active = new BLBaseGUID(0, transport.active);
            // The property name follows the transport field stoped as it stands, so both names
            // must be changed together.
            Stoped = new BLBaseGUID(0, transport.stoped);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Stoped { get; }
    }
}
