using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the value types of payment means properties that are not edited as plain text.
    /// </summary>
    public class BLPaymentMeansPropertyTypes
    {
        public BLPaymentMeansPropertyTypes(TPaymentMeansPropertyTypes types)
        {
            Date = new BLBaseGUID(0, types.date);
        }

        public BLBaseGUID Date { get; }
    }
}
