/*
 * Wraps four requested report statuses from a transport object as BLBaseGUID values in get-only
 * auto-properties that the constructor sets.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRequestedReportStatuses
    {
        /// <summary>
        /// The assignment order differs from the order in which the properties are declared, which
        /// has no effect. A null argument throws before any property is set.
        /// </summary>
        public BLRequestedReportStatuses(TRequestedReportStatuses requestedReportStatuses)
        {
            Canceled = new BLBaseGUID(0, requestedReportStatuses.canceled);
            Completed = new BLBaseGUID(0, requestedReportStatuses.completed);
            Error = new BLBaseGUID(0, requestedReportStatuses.error);
            Processing = new BLBaseGUID(0, requestedReportStatuses.processing);
        }

        public BLBaseGUID Processing { get; }
        public BLBaseGUID Canceled { get; }
        public BLBaseGUID Error { get; }
        public BLBaseGUID Completed { get; }
    }
}
