/*
 * Abstract base for currency exchange report filters. It stores the user login, money type, wallet
 * filter type, date range and an optional list of IDs. GetTransport copies these into a new
 * TCurrencyExchangeFilter, adds the wallets selected through the abstract Wallets property, and
 * then runs InitFilter on the result. Derived classes supply the Wallets selector. The ID list is
 * not serialized and can only be set through the IGUIDListFilter interface.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    abstract class BaseCurrencyExchangeReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [DictionarySelector("DYID_CURRENCY_EXCHANGE_POCKET_TYPE", true)]
        private ListSelector pocketType;
        private string userLogin;

        [DictionarySelector("DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE", true)]
        private TypesSelector walletsFilterType;
        private BLDateTimeRange dateRange;

        /// <summary>
        /// Excluded from serialization, so a deserialized filter starts with no ID restriction.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        protected BaseCurrencyExchangeReportFilter()
        {
        }

        protected BaseCurrencyExchangeReportFilter(IServer server) : base(server)
        {

        }

        protected BaseCurrencyExchangeReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {

        }

        /// <inheritdoc/>
        public override object GetTransport()
        {
            // Wallets is abstract, so GetTransport relies on the derived class returning a
            // selector whose selected IDs it can read.
            var tCurrencyExchangeFilter = new TCurrencyExchangeFilter
            {
                userLogin = TLConverter.PrepareString(userLogin),
                pocketType = TLConverter.PrepareGUIDArray(pocketType),
                walletsFilterType = TLConverter.PrepareSelected(walletsFilterType),
                wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds()),
                reportPeriod = TLConverter.PrepareDateRange(dateRange, false),
                idList = TLConverter.PrepareGUIDArray(ids)
            };
            
            // Runs after the initializer has set the exchange-specific fields, and the return
            // value is ignored.
            InitFilter(tCurrencyExchangeFilter);
            return tCurrencyExchangeFilter;
        }

        [CommonCategory]
        [DisplayText("Money type")]
        public ListSelector PocketType
        {
            get
            {
                return pocketType;
            }

            set
            {
                pocketType = value;
            }
        }

        [CommonCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.EntryLogin)]
        public string UserLogin
        {
            get
            {
                return userLogin;
            }

            set
            {
                userLogin = value;
            }
        }

        [CommonCategory]
        [DisplayText("Wallet type")]
        public TypesSelector WalletsFilterType
        {
            get
            {
                return walletsFilterType;
            }

            set
            {
                walletsFilterType = value;
            }
        }

        [CommonCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DateRange
        {
            get
            {
                return dateRange;
            }

            set
            {
                dateRange = value;
            }
        }

        /// <summary>
        /// Derived classes choose where the wallet selector is stored. GetTransport reads it on
        /// every call.
        /// </summary>
        public abstract WalletGroupedMultiSelector Wallets { get; set; }

        /// <summary>
        /// An explicit implementation, so the IDs can only be read or set through an
        /// IGUIDListFilter reference, not through the filter type itself.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get
            {
                return ids;
            }

            set
            {
                ids = value;
            }
        }

        /// <inheritdoc/>
        public override string[] GetOrderProperties()
        {
            // Ids is left out of the list, so the ID list is never shown as a filter field.
            return new[]
            {
                "DateRange",
                "Wallets",
                "WalletsFilterType",
                "UserLogin",
                "PocketType"
            };
        }
    }
}
