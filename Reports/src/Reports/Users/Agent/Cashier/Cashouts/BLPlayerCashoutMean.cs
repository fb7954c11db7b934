/*
 * Wraps one of a user's cashout payment means: account id, payment mean id, its status and the
 * number of approved deposits. The payment system and withdrawal currency go to the shared
 * payment-mean base. The constructor resolves the status against a server-specific type list and
 * compares the payment system with that server's cash constant from the session cache.
 * ConverToTransport sends back the account, payment mean, payment system and withdrawal amount and
 * currency, but not the status or the deposit count.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLPlayerCashoutMean : BLPaymentMean<TCashoutMean>
    {
        private readonly BLBaseGUID paymentMean;
        private readonly TypesSelector paymentMeanStatus;
        private readonly string account;
        private readonly int? approvedDepositsCount;

        public BLPlayerCashoutMean(TCashoutMean info, IServer server)
            : base(info.paymentSystem, info.withdrawalCurrency, info, server)
        {
            this.account = info.accountId;
            this.paymentMean = TLConverterBase.GetBaseGUID(info.paymentMean);
            // The status value is looked up in the dynamic type list named by this key for this
            // server, giving a selector instead of a raw value.
            this.paymentMeanStatus = TLConverter.GetTypesSelector("DYID_PAYMENT_MEAN_STATUSES", server, info.paymentMeanStatus);
            // The cache is indexed by server, so the constants come from the same server this
            // payment mean was loaded from.
            var paymentSystems = SessionDataCache.Instance[server].Constants.Paymentsystem;
            // For the cash payment system the count is left null. For any other system it is
            // copied from the transport, which may itself be null.
            if (!this.PaymentSystem.Selected.Equals(paymentSystems.Cash))
            {
                this.approvedDepositsCount = info.approvedDepositsCount;
            }
        }

        #region CommonInfo

        public override string Account
        {
            get
            {
                return this.account;
            }
        }

        public override string Deposit
        {
            get
            {
                // A null count gives an empty string and a count of 3 gives "3", so cash payment
                // means show a blank deposit column.
                return this.approvedDepositsCount.ToString();
            }
        }

        public override TypesSelector PaymentMeanStatus
        {
            get
            {
                return this.paymentMeanStatus;
            }
        }

        #endregion

        public int? ApprovedDepositsCount
        {
            get
            {
                return this.approvedDepositsCount;
            }
        }

        public BLBaseGUID PaymentMean
        {
            get
            {
                return this.paymentMean;
            }
        }

        protected override TCashoutMean ConverToTransport()
        {
            var transport = new TCashoutMean();
            transport.accountId = this.account;
            transport.paymentMean = TLConverter.PrepareGuid(this.paymentMean);
            transport.paymentSystem = TLConverter.PrepareSelected(this.PaymentSystem);
            transport.withdrawalAmount = TLConverter.PrepareMoney(this.WithdrawalAmount);
            transport.withdrawalCurrency = TLConverter.PrepareGuid(this.WithdrawalCurrencyId);

            return transport;
        }
    }
}
