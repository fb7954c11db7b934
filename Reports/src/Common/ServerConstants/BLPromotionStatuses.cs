/*
 * Maps three promotion statuses from a transport object into readonly BLBaseGUID fields, each
 * exposed through a get-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionStatuses
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID inactive;
        private readonly BLBaseGUID closed;

        /// <summary>
        /// Reads the lowercase fields of statuses. A null argument throws before any field is set,
        /// and the values stay fixed afterwards.
        /// </summary>
        public BLPromotionStatuses(TPromotionStatuses statuses)
        {
            this.active = new BLBaseGUID(0, statuses.active);
            this.inactive = new BLBaseGUID(0, statuses.inactive);
            this.closed = new BLBaseGUID(0, statuses.closed);
        }

        public BLBaseGUID Active { get { return active; } }
        public BLBaseGUID Inactive { get { return inactive; } }
        public BLBaseGUID Closed { get { return closed; } }
    }
}
