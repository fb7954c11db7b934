using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the payment systems that the client treats apart: cash and prepaid cards.
    /// </summary>
    public class BLPaymentSystems
    {
        public BLPaymentSystems(TPaymentSystems paymentSystems)
        {
            Cash = new BLBaseGUID(0, paymentSystems.cash);
            PrepaidCard = new BLBaseGUID(0, paymentSystems.prepaidCard);
        }

        public BLBaseGUID Cash { get; }
        public BLBaseGUID PrepaidCard { get; }
    }
}
