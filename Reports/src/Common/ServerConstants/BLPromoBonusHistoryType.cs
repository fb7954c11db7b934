using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Holds the bonus history record type identifiers read from the server's TPromoBonusHistoryTypes.
    /// </summary>
    public class BLPromoBonusHistoryType
    {
        public BLPromoBonusHistoryType(TPromoBonusHistoryTypes promoBonusHistoryTypes)
        {
            Fraud = new BLBaseGUID(0, promoBonusHistoryTypes.FRAUD);
        }

        public BLBaseGUID Fraud { get; }
    }
}
