using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a promotion.
    /// </summary>
    internal class PromotionRemoteActivitySource : RemoteActivitySource
    {
        public PromotionRemoteActivitySource(TPromotionRemoteActivitySource source, IServer server)
            : base(source, server)
        {
        }
    }
}
