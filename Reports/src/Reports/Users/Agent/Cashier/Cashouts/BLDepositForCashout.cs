/*
 * Represents one deposit that can fund a cashout. The payment system and deposit currency of the
 * transport go to the shared payment-mean base. ConverToTransport sends back only the payment
 * system and the withdrawal amount and currency, which BLSetAgentCompulsoryCashoutArgs and
 * BLSetCashoutRequestApproveForAgentArgs pack into their deposit arrays.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLDepositForCashout : BLPaymentMean<TDepositForCashout>
    {
        private readonly string deposit;

        public BLDepositForCashout(TDepositForCashout transport, IServer server)
            : base(transport.paymentSystemType, transport.depositCurrency, transport, server)
        {
            // Built once from the base Guid: the text "ID: " followed by the Guid's string form.
            this.deposit = "ID: " + this.Guid;
        }

        #region Overrides

        /// <summary>
        /// The deposit's own identity is not set on this transport. Only the payment system,
        /// withdrawal amount and withdrawal currency are filled.
        /// </summary>
        protected override TDepositForCashout ConverToTransport()
        {
            var transport = new TDepositForCashout();
            transport.paymentSystemType = TLConverter.PrepareSelected(this.PaymentSystem);
            transport.withdrawalAmount = TLConverter.PrepareMoney(this.WithdrawalAmount);
            transport.withdrawalCurrency = TLConverter.PrepareGuid(this.WithdrawalCurrencyId);
            return transport;
        }

        public override string Deposit
        {
            get
            {
                return this.deposit;
            }
        }

        #endregion
    }
}
