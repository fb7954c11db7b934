using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Collection of ids tournament drop statuses.
    /// </summary>
    public class DropStatusIds
    {
        /// <summary>
        /// Default consturctor.
        /// </summary>
        public DropStatusIds(TDropStatuses transport)
        {
            // Each status id is copied once from the transport object at construction, and the
            // getter-only properties keep it fixed afterwards.
            Left = new BLBaseGUID(0L, transport.left);
            Missed = new BLBaseGUID(0L, transport.missed);
            // Paid is the only status here that marks a successful payment, while Left and Missed
            // both mean no award was taken.
            Paid = new BLBaseGUID(0L, transport.paid);
        }

        /// <summary>
        /// Player manually cancelled award
        /// </summary>
        public BLBaseGUID Left {get;}
        
        /// <summary>
        /// Player did not accept award
        /// </summary>
        public BLBaseGUID Missed {get;}
        
        /// <summary>
        /// Payment was successful
        /// </summary>
        public BLBaseGUID Paid {get;}
    }
}
