using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Container of product statuses.
    /// </summary>
    public class ProductStatusIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProductStatusIds(TProductStatuses transport)
        {
            // Only two product statuses exist here, and any other server value matches neither
            // Active nor Disabled.
            Active = new BLBaseGUID(0L, transport.ACTIVE);
            Disabled = new BLBaseGUID(0L, transport.DISABLED);
        }

        /// <summary>
        /// Id of active product status.
        /// </summary>
        public BLBaseGUID Active { get; }

        /// <summary>
        /// Id of disabled product status.
        /// </summary>
        public BLBaseGUID Disabled { get; }
    }
}
