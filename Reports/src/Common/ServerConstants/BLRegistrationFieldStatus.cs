/*
 * Turns four registration field status values from a transport object into readonly BLBaseGUID
 * fields, each read back through a get-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRegistrationFieldStatus
    {
        private readonly BLBaseGUID invisible;
        private readonly BLBaseGUID notEditable;
        private readonly BLBaseGUID optional;
        private readonly BLBaseGUID required;

        /// <summary>
        /// The transport field not_editable is copied into notEditable. A null status throws
        /// NullReferenceException, so no object is created.
        /// </summary>
        public BLRegistrationFieldStatus(TRegistrationFieldStatus status)
        {
            this.invisible = new BLBaseGUID(0, status.invisible);
            this.notEditable = new BLBaseGUID(0, status.not_editable);
            this.optional = new BLBaseGUID(0, status.optional);
            this.required = new BLBaseGUID(0, status.required);
        }

        public BLBaseGUID Invisible { get { return invisible; } }
        public BLBaseGUID NotEditable { get { return notEditable; } }
        public BLBaseGUID Optional { get { return optional; } }
        public BLBaseGUID Required { get { return required; } }
    }
}
