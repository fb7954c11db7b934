/*
 * Holds the server's id for the active game bonus status, read once from the transport value and
 * kept read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the game bonus statuses.
    /// </summary>
    public class BLGameBonusStatuses
    {
        public BLGameBonusStatuses(TGameBonusStatuses statuses)
        {
            // Set only here, so the get-only property never changes afterwards.
            Active = new BLBaseGUID(0, statuses.active);
        }

        public BLBaseGUID Active { get; }
    }
}
