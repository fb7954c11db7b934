/*
 * Converts the server's description of what a user can cash out into business objects: payment
 * means, exchange rates, deposits usable for a cashout, withdrawal totals, the last deposit and
 * withdrawal dates, total deposits and a trusted-user flag. All conversion happens once, in the
 * constructor. The getters then return the stored values. The lists are returned directly, so
 * callers work on the same list instances this object holds.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.Utils;

    internal class BLAvailableCashoutMeans
    {
        /// <summary>
        /// Unlike the other three lists, this one stays null when the transport has no cashout
        /// means, so CashoutMeans can return null.
        /// </summary>
        private readonly List<BLPlayerCashoutMean> cashoutMeans;
        private readonly List<BLCurrencyExchangeRate> currencyExchangeRates;
        private readonly List<BLDepositForCashout> depositForCashouts;
        private readonly DateTime? lastWithdrawals;
        /// <summary>
        /// Holds one Money per transport entry, in the transport's order, whereas total deposits is
        /// a single Money.
        /// </summary>
        private readonly List<Money> totalWithdrawals;
        private readonly DateTime? lastDeposits;
        private readonly Money totalDeposits;
        private readonly bool? trustedUser;

        public BLAvailableCashoutMeans(TAvailableCashoutMeans transport, IServer server)
        {
            if (!CollectionUtils.IsEmpty(transport.cashoutMeans))
            {
                // The size of the transport array is known, so the list is allocated with that
                // capacity before filling it.
                this.cashoutMeans = new List<BLPlayerCashoutMean>(transport.cashoutMeans.Length);
                foreach (var cashoutMean in transport.cashoutMeans)
                {
                    this.cashoutMeans.Add(new BLPlayerCashoutMean(cashoutMean, server));
                }
            }

            // The exchange-rate, deposit and withdrawal lists are always created. When the
            // transport has no entries they are empty rather than null.
            this.currencyExchangeRates = new List<BLCurrencyExchangeRate>();
            if (!CollectionUtils.IsEmpty(transport.currencyExchangeRates))
            {
                foreach (var transportExchangeRate in transport.currencyExchangeRates)
                {
                    this.currencyExchangeRates.Add(new BLCurrencyExchangeRate(transportExchangeRate, server));
                }
            }

            this.depositForCashouts = new List<BLDepositForCashout>();
            if (!CollectionUtils.IsEmpty(transport.depositForCashouts))
            {
                foreach (var transportDeposit in transport.depositForCashouts)
                {
                    this.depositForCashouts.Add(new BLDepositForCashout(transportDeposit, server));
                }
            }

            this.totalWithdrawals = new List<Money>();
            if (!CollectionUtils.IsEmpty(transport.totalWithdrawals))
            {
                foreach (var transportMoney in transport.totalWithdrawals)
                {
                    this.totalWithdrawals.Add(TLConverter.GetMoney(transportMoney));
                }
            }

            // Each date is converted only when the transport has a value; otherwise the field
            // stays null.
            if (transport.lastWithdrawalDate.HasValue)
            {
                this.lastWithdrawals = TLConverterBase.GetDateTime(transport.lastWithdrawalDate);
            }

            if (transport.lastDepositDate.HasValue)
            {
                this.lastDeposits = TLConverterBase.GetDateTime(transport.lastDepositDate);
            }

            // Total deposits are converted whether or not the transport set them.
            this.totalDeposits = TLConverter.GetMoney(transport.totalDeposits);
            // Kept as a nullable bool, so "unknown" stays distinct from true and false.
            this.trustedUser = transport.trustedUser;
        }

        public List<BLPlayerCashoutMean> CashoutMeans
        {
            get
            {
                return this.cashoutMeans;
            }
        }

        public List<BLCurrencyExchangeRate> CurrencyExchangeRates
        {
            get
            {
                return this.currencyExchangeRates;
            }
        }

        public List<BLDepositForCashout> DepositForCashouts
        {
            get
            {
                return this.depositForCashouts;
            }
        }

        public DateTime? LastWithdrawals
        {
            get
            {
                return this.lastWithdrawals;
            }
        }

        public List<Money> TotalWithdrawals
        {
            get
            {
                return this.totalWithdrawals;
            }
        }

        public DateTime? LastDeposits
        {
            get
            {
                return this.lastDeposits;
            }
        }

        public Money TotalDeposits
        {
            get
            {
                return this.totalDeposits;
            }
        }

        public bool? TrustedUser
        {
            get
            {
                return this.trustedUser;
            }
        }
    }
}
