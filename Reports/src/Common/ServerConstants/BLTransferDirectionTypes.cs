using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the transfer directions: outgoing from the referring agent, incoming back to it.
    /// </summary>
    public class BLTransferDirectionTypes
    {
        public BLTransferDirectionTypes(TTransferDirectionTypes types)
        {
            Incoming = new BLBaseGUID(0, types.incoming);
            Outgoing = new BLBaseGUID(0, types.outgoing);
        }

        public BLBaseGUID Incoming { get; }
        public BLBaseGUID Outgoing { get; }
    }
}
