/*
 * Reuses the shared transfer form for agent-to-agent transfers, relabelling the referred-user
 * captions and hiding the includes information.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    internal class TransferToAgentForm : TransferForm
    {
        private const string REFERRED_AGENT = "Referred Agent:";
        private const string REFERRED_AGENTS_BALANCE = "Referred Agent's Balance:";
        private const string REFERRED_AGENTS_CURRENCY_CODE_BALANCE = "Referred Agent's {0} Balance:";

        public TransferToAgentForm(TransferBean bean) : base(bean)
        {
            SetReferredUserText(REFERRED_AGENT);
            SetReferredUserBalanceText(REFERRED_AGENTS_BALANCE);

            HideIncludesInfo();
        }

        /// <summary>
        /// With currency code "USD" this yields "Referred Agent's USD Balance:"; a null or empty
        /// code falls back to the caption without a currency.
        /// </summary>
        protected override string GetReferredUserBalanceText(string currencyCode)
        {
            if (!string.IsNullOrEmpty(currencyCode))
            {
                return string.Format(REFERRED_AGENTS_CURRENCY_CODE_BALANCE, currencyCode);
            }

            return REFERRED_AGENTS_BALANCE;
        }
    }
}
