using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Metrics of player statistics that the client tells apart.
    /// </summary>
    public class BLPlayerMetricsTypes
    {
        public BLPlayerMetricsTypes(TPlayerMetricsTypes transport)
        {
            Rake = new BLBaseGUID(0, transport.rake);
            GainLoss = new BLBaseGUID(0, transport.gainLoss);
        }

        public BLBaseGUID Rake { get; }
        public BLBaseGUID GainLoss { get; }
    }
}
