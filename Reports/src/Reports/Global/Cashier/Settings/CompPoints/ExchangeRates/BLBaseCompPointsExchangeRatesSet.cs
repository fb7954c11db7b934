/*
 * Holds the editable settings of one set of comp points exchange rates for a single wallet. The
 * settings are an enabled flag, the player levels the set applies to, and an optional exchange
 * limit with its period. One constructor gives defaults for a new set; the other reads a transport
 * record. CreateTransport writes the state back out. The LevelIds setter keeps allPlayerLevel in
 * step with the list, and the limit is sent only while EnableLimit is true.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using TLogicLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	abstract class BLBaseCompPointsExchangeRatesSet
    {
        /// <summary>
        /// When true, the set applies to all player levels and levelIds is empty.
        /// </summary>
        private bool enabled;
        private bool allPlayerLevel;
        private readonly List<BLBaseGUID> levelIds;
        private bool enableLimit;
        private decimal limit;
        private BLBaseGUID limitPeriod;
        private readonly BLBaseGUID walletId;
        private readonly BLBaseGUID compPointsWalletId;

        /// <summary>
        /// A new set starts enabled for all levels, with no limit, a limit of 0 and the monthly
        /// period.
        /// </summary>
        protected BLBaseCompPointsExchangeRatesSet(BLBaseGUID walletId, BLSessionData sessionData)
        {
            this.walletId = walletId;
            this.compPointsWalletId = GetCompPointsWalletId(sessionData);
            this.limitPeriod = GetMonthLimitPeriod(sessionData);
            this.levelIds = new List<BLBaseGUID>();
            this.allPlayerLevel = true;
            this.enabled = true;
        }

        protected BLBaseCompPointsExchangeRatesSet(TLogicLayer.TCompPointsExchangeRatesSet transport, BLBaseGUID walletId, BLSessionData sessionData)
        {
            // Wrapped in a new BLBaseGUID instance rather than storing the caller's reference.
            this.walletId = new BLBaseGUID(walletId);
            this.compPointsWalletId = GetCompPointsWalletId(sessionData);
            this.allPlayerLevel = transport.allPlayerLevel;

            // When the set covers all levels, any level IDs in the transport are ignored.
            if (this.allPlayerLevel)
            {
                this.levelIds = new List<BLBaseGUID>();
            }
            else
            {
                // An empty transport list gives a fresh empty list, so allPlayerLevel can be false
                // while no levels are stored.
                this.levelIds = !CollectionUtils.IsEmpty(transport.levelIds) ? transport.levelIds.GetGUIDsList() : new List<BLBaseGUID>();
            }
            this.enabled = transport.enabled;
            // A present limit object means the limit is enabled; only the numeric value of its
            // Money amount is kept.
            if (transport.compPointsExchangeLimit != null)
            {
                enableLimit = true;
                this.limit = transport.compPointsExchangeLimit.limit.GetMoney(false).Value;
                this.limitPeriod = transport.compPointsExchangeLimit.limitPeriod.GetBaseGUID();
            }
            else
            {
                // Without a limit the period still defaults to monthly, so enabling the limit
                // later starts from a valid period.
                this.limitPeriod = GetMonthLimitPeriod(sessionData);
                this.enableLimit = false;
            }
        }

        private static BLBaseGUID GetCompPointsWalletId(BLSessionData sessionData)
        {
            // Single throws InvalidOperationException unless exactly one wallet type has the
            // Points attribute.
            return sessionData.GetWalletTypes(WalletAttribute.Points).Single().Key;
        }

		private static BLBaseGUID GetMonthLimitPeriod(BLSessionData sessionData)
        {
            return sessionData.Constants.CpExchangeCounterPeriods.Monthly;
        }

        public BLBaseGUID WalletId => this.walletId;

        public bool AllPlayerLevel => this.allPlayerLevel;

		public ICollection<BLBaseGUID> LevelIds
        {
            // Callers get a read-only wrapper, so changes must go through the setter, which keeps
            // allPlayerLevel in step.
            get { return this.levelIds.AsReadOnly(); }
            set {
                // A null value throws ArgumentNullException. Setting {A, B} stores [A, B] and
                // clears allPlayerLevel. Setting an empty collection clears the list and sets
                // allPlayerLevel to true.
                if (value == null)
                {
                    throw new System.ArgumentNullException(nameof(value));
                }
                this.levelIds.Clear();
                if (value.Any())
                {
                    this.allPlayerLevel = false;
					this.levelIds.AddRange(value);                    
                }
                else
                {
                    this.allPlayerLevel = true;
                }
            }
        }
        public bool EnableLimit
        {
            get { return enableLimit; }
            set { enableLimit = value; }
        }

        public decimal Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public BLBaseGUID LimitPeriod
        {
            get { return limitPeriod; }
            set { limitPeriod = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Each new rate pairs the single comp points wallet with this set's wallet.
        /// </summary>
        public BLCompPointsExchangeRateItem CreateRate()
        {
            return new BLCompPointsExchangeRateItem(compPointsWalletId, this.walletId);
        }

        public virtual TLogicLayer.TCompPointsExchangeRatesSet CreateTransport()
        {
            TLogicLayer.TCompPointsExchangeRatesSet transportCompPointsExchangeRatesSet = new TLogicLayer.TCompPointsExchangeRatesSet
            {
                allPlayerLevel = this.allPlayerLevel,
                enabled = this.enabled,
                levelIds = this.levelIds.PrepareGUIDArray()
            };

            // The limit is written only when enabled. Its Money is built in this set's wallet, so
            // a limit of 100 goes out as 100 in that wallet.
            if (this.enableLimit)
            {
                transportCompPointsExchangeRatesSet.compPointsExchangeLimit = new TLogicLayer.TCompPointsExchangeLimit()
                {
                    limit = TLConverter.PrepareMoney(new Money(this.limit, this.walletId, false)),
                    limitPeriod = this.limitPeriod.PrepareGuid()
                };
            }

            return transportCompPointsExchangeRatesSet;
        }
    }
}
