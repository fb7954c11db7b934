/*
 * Abstract base for a payment means used in cashout screens. The constructor resolves the payment
 * system into a selector and an id, and looks up the withdrawal currency code in the per-server
 * session cache. The withdrawal amount, the amount in currency and the minimum amount are set
 * later through their setters. Subclasses supply Deposit and may override the status and account,
 * which default to null and an empty string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal abstract class BLPaymentMean<T> : BLBaseLogicTransportable<T>, IPaymentMean where T : TIdentifiableTransportObject
    {
        private readonly TypesSelector paymentSystem;
        private Money withdrawalAmount;
        private readonly BLBaseGUID withdrawalCurrencyId;
        private readonly string withdrawalCurrencyCode;
        private CurrencyMoney withdrawalAmountInCurrency;

        protected BLPaymentMean(TGuid paymentSystem, TGuid withdrawalCurrency, T transport, IServer server) : base(transport)
        {
            // The parameter has the same name as the field, so "this." is needed to assign the
            // field. The unqualified name on the next line still refers to the TGuid parameter.
            this.paymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystem);

            PaymentSystemId = TLConverterBase.GetBaseGUID(paymentSystem);
            withdrawalCurrencyId = TLConverterBase.GetBaseGUID(withdrawalCurrency);
            // The currency code is looked up once here in the cache for this server and then
            // stored; later changes in the cache do not reach this object.
            withdrawalCurrencyCode = SessionDataCache.Instance[server].GetCurrencyCode(withdrawalCurrencyId);
        }

        public TypesSelector PaymentSystem
        {
            get { return paymentSystem; }
        }

        public BLBaseGUID PaymentSystemId { get; }

        public virtual TypesSelector PaymentMeanStatus
        {
            get { return null; }
        }

        public virtual string Account
        {
            get { return string.Empty; }
        }

        public Money WithdrawalAmount
        {
            get { return withdrawalAmount; }
            set { withdrawalAmount = value; }
        }

        public BLBaseGUID WithdrawalCurrencyId
        {
            get { return withdrawalCurrencyId; }
        }

        public string WithdrawalCurrencyCode
        {
            get { return withdrawalCurrencyCode; }
        }

        public CurrencyMoney WithdrawalAmountInCurrency
        {
            get { return withdrawalAmountInCurrency; }
            set { withdrawalAmountInCurrency = value; }
        }

        public decimal MinWithdrawalAmount { get; set; }

        public abstract string Deposit { get; }
    }
}
