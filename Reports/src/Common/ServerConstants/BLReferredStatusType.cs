/*
 * Builds three referred status identifiers from plain integers passed by the caller, so correct
 * results depend on the caller passing disabled, enabled and moved in that parameter order.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLReferredStatusType
    {
        public BLReferredStatusType(int disabled, int enabled, int moved)
        {
            Disabled = new BLBaseGUID(0, disabled);
            Enabled = new BLBaseGUID(0, enabled);
            Moved = new BLBaseGUID(0, moved);
        }

        public BLBaseGUID Disabled { get; }
        public BLBaseGUID Enabled { get; }
        public BLBaseGUID Moved { get; }
    }
}
