using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the ways a remote system is integrated.
    /// </summary>
    public class BLIntegrationTypes
    {
        public BLIntegrationTypes(TIntegrationTypes transport)
        {
            CgSlave3 = new BLBaseGUID(0, transport.cgSlave3);
        }

        public BLBaseGUID CgSlave3 { get; }
    }
}
