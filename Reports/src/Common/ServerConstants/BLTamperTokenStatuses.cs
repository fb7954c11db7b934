/*
 * Wraps three tamper token statuses from the transport as read-only ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Tamper token statuses that the client tells apart.
    /// </summary>
    public class BLTamperTokenStatuses
    {
        public BLTamperTokenStatuses(TTamperTokenStatuses transport)
        {
            Active = new BLBaseGUID(0, transport.active);
            // Comes from its own transport field, cannotObtainNewTokenActive, not from active,
            // despite the shared word in its name.
            CannotObtainNewTokenActive = new BLBaseGUID(0, transport.cannotObtainNewTokenActive);
            ClosingError = new BLBaseGUID(0, transport.closingError);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID CannotObtainNewTokenActive { get; }
        public BLBaseGUID ClosingError { get; }
    }
}
