/*
 * Keeps the two tournament setting statuses read from the transport, Closed and Virgin, as
 * read-only ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's statuses of a tournament setting.
    /// </summary>
    public class BLTourneySettingsStatuses
    {
        public BLTourneySettingsStatuses(TTourneySettingsStatuses statuses)
        {
            Closed = new BLBaseGUID(0, statuses.closed);
            // Virgin reads the transport field virgin. These two are the only statuses this class
            // exposes.
            Virgin = new BLBaseGUID(0, statuses.virgin);
        }

        public BLBaseGUID Closed { get; }

        public BLBaseGUID Virgin { get; }
    }
}
