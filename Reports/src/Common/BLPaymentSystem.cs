/*
 * Report-side view of a payment system. The constructor copies its name and its flags for payee
 * fees, manual deposits and whole amounts, and converts the payment means type into a BLBaseGUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLPaymentSystem : BLBaseIdentifiableObject<TPaymentSystem>
    {
        public BLPaymentSystem(TPaymentSystem paymentSystem) : base(paymentSystem)
        {
            this.GetFeeFromPayee = paymentSystem.getFeeFromPayee;
            this.ManualDepositAllowed = paymentSystem.manualDepositAllowed;
            this.Name = paymentSystem.name;
            this.WholeAmounts = paymentSystem.wholeAmounts;
            // Only the payment means type is converted; every other value keeps its transport
            // form.
            this.PaymentMeansType = TLConverterBase.GetBaseGUID(paymentSystem.paymentMeansType);
        }

        public BLBaseGUID PaymentMeansType { get; }
        public bool GetFeeFromPayee { get; }
        public bool ManualDepositAllowed { get; }
        public string Name { get; }
        public bool WholeAmounts { get; }
    }
}
