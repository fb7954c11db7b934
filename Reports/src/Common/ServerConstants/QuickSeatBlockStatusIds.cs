using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Collection of quick seat block statuses.
    /// </summary>
    public class QuickSeatBlockStatusIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuickSeatBlockStatusIds(TQuickSeatBlockStatus quickSeatBlockStatus)
        {
            // Only Active and Inactive exist, and a block status that is neither matches no
            // property here.
            Active = new BLBaseGUID(0L, quickSeatBlockStatus.ACTIVE);
            Inactive = new BLBaseGUID(0L, quickSeatBlockStatus.INACTIVE);
        }

        /// <summary>
        /// Quick seat block is active.
        /// </summary>
        public BLBaseGUID Active { get; }
        
        /// <summary>
        /// Quick seat block is inactive.
        /// </summary>
        public BLBaseGUID Inactive { get; }
    }
}
