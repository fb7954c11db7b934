using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Dimensions of player statistics that the client tells apart.
    /// </summary>
    public class BLMetricsDimensionTypes
    {
        public BLMetricsDimensionTypes(TMetricsDimensionTypes transport)
        {
            Wallet = new BLBaseGUID(0, transport.wallet);
        }

        public BLBaseGUID Wallet { get; }
    }
}
