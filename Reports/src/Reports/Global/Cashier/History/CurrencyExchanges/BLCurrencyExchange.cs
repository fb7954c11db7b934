/*
 * Turns one currency exchange record from the transport layer into a report row and supplies the
 * filters for the exchange reports. The BLCurrencyExchange constructor converts each transport
 * field once: the two money amounts, a currency code read from each amount's wallet, and the user,
 * who feeds the user link, the player login and the user type selector. It also sets up the
 * exchange type selector, the initiator login and the details text. The agent and player variants
 * reuse that constructor unchanged and only return a different column list from
 * GetOrderProperties. The filter classes each override Wallets with a private backing field, and
 * the selector attribute on that field sets how the wallet choice is configured.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using CurrencyFilters = Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    /// <summary>
    /// Holds one exchange as read-only properties that only the transport constructor fills; the
    /// parameterless constructor leaves every property at its default, such as null strings and
    /// DateTime.MinValue.
    /// </summary>
    [ClassVersion("1.2")]
    internal class BLCurrencyExchange : BLReportBase
    {
        //________________________________________________________________________________________
        protected BLCurrencyExchange(TWalletExchange currencyExchange, IServer server)
            : base(currencyExchange, server)
        {
            // The transport date is converted by TLConverterBase rather than TLConverter, unlike
            // the amounts below.
            this.Date = TLConverterBase.GetDateTime(currencyExchange.date);
            this.SourceAmount = TLConverter.GetMoney(currencyExchange.sourceAmount, false);
            // The currency code is looked up from the wallet of the amount converted on the line
            // before, so SourceAmount must be assigned first; the same order holds for the target
            // pair below.
            this.SourceCurrencyCode = SessionData.GetWalletCurrencyCode(this.SourceAmount.Wallet);
            this.TargetAmount = TLConverter.GetMoney(currencyExchange.targetAmount, false);
            this.TargetCurrencyCode = SessionData.GetWalletCurrencyCode(this.TargetAmount.Wallet);

            // The user is converted once and reused for the type selector, the explorer link and
            // the player login, so all three describe the same converted object.
            BLUser user = TLConverter.GetUser(currencyExchange.user, server);
            // Builds a selector from the DYID_USER_TYPE dictionary with the user's type as its
            // value, using the generic overload typed by BLBaseGUID.
            this.UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, user.UserType);
            // UserLogin is a link object rather than text; AgentLogin below is just its ToString,
            // so both show the same user.
            this.UserLogin = new UserExplorerLink(user);
            // PlayerLogin is a plain string from UserHelper.GetLogin and is shown only in the
            // player variant's column list.
            this.PlayerLogin = UserHelper.GetLogin(user);

            // The exchange type uses the non-generic selector overload over
            // DYID_CURRENCY_EXCHANGE_POCKET_TYPE and is displayed under the label "Money type".
            this.ExchangeType = TLConverter.GetTypesSelector("DYID_CURRENCY_EXCHANGE_POCKET_TYPE", server, currencyExchange.exchangeType);

            // The initiator goes through its own converter and is kept only as a login string from
            // UserHelper.GetLoginOrSystem, with no link button.
            BLInitiator initiator = TLConverter.GetInitiator(currencyExchange.initiator);
            this.InitiatorLogin = UserHelper.GetLoginOrSystem(initiator);
            // Line endings in the details are rewritten by StringUtils.ReplaceEndsOfLines before
            // the text reaches the MemoString column.
            this.Details = StringUtils.ReplaceEndsOfLines(currencyExchange.details);
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchange()
        {
        }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Source wallet")]
        public string SourceCurrencyCode { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Source amount")]
        public Money SourceAmount { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Target wallet")]
        public string TargetCurrencyCode { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Target amount")]
        public Money TargetAmount { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin => this.UserLogin.ToString();

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("User type")]
        public TypesSelector UserType { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Money type")]
        public TypesSelector ExchangeType { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Initiator")]
        public string InitiatorLogin { get; }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Details { get; }

        //________________________________________________________________________________________
        public override string DefaultExplorer => nameof(this.UserLogin);

        //________________________________________________________________________________________
        //----------------------------------------------------------------------------------------
        public override string GetCaption()
        {
            // The same caption serves the agent and player variants, since neither overrides it.
            return "Currency Exchange";
        }

        //----------------------------------------------------------------------------------------
        public override string[] GetOrderProperties()
        {
            // Sets column order for the general report; nameof keeps the list in step with
            // property renames, and PlayerLogin and AgentLogin are left out here because only the
            // variants list them.
            return new string[]
            {
                nameof(Date),
                nameof(InitiatorLogin),
                nameof(UserLogin),
                nameof(UserType),
                nameof(ExchangeType),
                nameof(SourceCurrencyCode),
                nameof(SourceAmount),
                nameof(TargetCurrencyCode),
                nameof(TargetAmount),
                nameof(Details)
            };
        }
    }

    /// <summary>
    /// Filter for the general exchange report; the serialization constructor passes
    /// SerializationInfo to the base so saved filter state can be restored.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class BLCurrencyExchangeFilter : BaseCurrencyExchangeReportFilter
    {
        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeFilter(IServer server)
            : base(server)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeFilter()
        {
        }

        //----------------------------------------------------------------------------------------
        [CurrencyFilters.GeneralCurrencySelector(false)]
        private CurrencyFilters.WalletGroupedMultiSelector wallets;

        //----------------------------------------------------------------------------------------
        [CommonCategory]
        [DisplayText("Wallet")]
        public override CurrencyFilters.WalletGroupedMultiSelector Wallets
        {
            // The getter and setter only pass through to the field, because the selector attribute
            // sits on the field and not on the property.
            get
            {
                // Returns whatever selector was last set, or null if none was assigned yet.
                return this.wallets;
            }
            set
            {
                // No validation is done, so any selector, including null, replaces the current
                // one.
                this.wallets = value;
            }
        }
    }

    /// <summary>
    /// Agent variant: same data as the base row, but the columns lead with AgentLogin and drop the
    /// initiator, user type and details.
    /// </summary>
    [Serializable]
    [ClassVersion("1.1")]
    internal class BLCurrencyExchangeForAgent : BLCurrencyExchange
    {
        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForAgent(TWalletExchange currencyExchange, IServer server)
            : base(currencyExchange, server)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForAgent()
        {
        }

        //----------------------------------------------------------------------------------------
        public override string[] GetOrderProperties()
        {
            // AgentLogin comes first so the agent view is keyed by the user link's text.
            return new string[]
            {
                nameof(AgentLogin),
                nameof(Date),
                nameof(ExchangeType),
                nameof(SourceCurrencyCode),
                nameof(SourceAmount),
                nameof(TargetCurrencyCode),
                nameof(TargetAmount)
            };
        }
    }

    /// <summary>
    /// Player variant: the same constructor, but the columns start with the PlayerLogin string and
    /// keep Details, unlike the agent variant.
    /// </summary>
    [Serializable]
    [ClassVersion("1.2")]
    internal class BLCurrencyExchangeForPlayer : BLCurrencyExchange
    {
        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForPlayer(TWalletExchange currencyExchange, IServer server)
            : base(currencyExchange, server)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForPlayer()
        {
        }

        //----------------------------------------------------------------------------------------
        public override string[] GetOrderProperties()
        {
            // Unlike the agent list, this one keeps Details at the end after the amounts.
            return new string[]
            {
                nameof(PlayerLogin),
                nameof(Date),
                nameof(ExchangeType),
                nameof(SourceCurrencyCode),
                nameof(SourceAmount),
                nameof(TargetCurrencyCode),
                nameof(TargetAmount),
                nameof(Details)
            };
        }
    }

    /// <summary>
    /// Inherits the wallets field and its GeneralCurrencySelector setup from
    /// BLCurrencyExchangeFilter and only narrows which filter fields are shown.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class BLCurrencyExchangeForUserFilter : BLCurrencyExchangeFilter
    {
        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForUserFilter(IServer server)
            : base(server)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForUserFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        //----------------------------------------------------------------------------------------
        protected BLCurrencyExchangeForUserFilter()
        {
        }

        //----------------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------------
        public override string[] GetOrderProperties()
        {
            // DateRange, WalletsFilterType and PocketType are not declared in this file; they come
            // through BaseCurrencyExchangeReportFilter.
            return new string[]
            {
                nameof(DateRange),
                nameof(Wallets),
                nameof(WalletsFilterType),
                nameof(PocketType)
            };
        }
    }

    /// <summary>
    /// Agent report filter that derives straight from the base filter, so it declares its own
    /// wallets field instead of inheriting the general one.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class CurrencyExchangeForAgentReportFilter : BaseCurrencyExchangeReportFilter
    {
        //----------------------------------------------------------------------------------------
        protected CurrencyExchangeForAgentReportFilter(IServer server)
            : base(server)
        {
        }

        //----------------------------------------------------------------------------------------
        protected CurrencyExchangeForAgentReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        //----------------------------------------------------------------------------------------
        protected CurrencyExchangeForAgentReportFilter()
        {
        }

        //----------------------------------------------------------------------------------------
        [CurrencyFilters.CurrencySelector(WalletAttribute.External, false)]
        private CurrencyFilters.WalletGroupedMultiSelector wallets;

        //----------------------------------------------------------------------------------------
        [CommonCategory]
        [DisplayText("Wallet")]
        public override CurrencyFilters.WalletGroupedMultiSelector Wallets
        {
            // The pass-through lets the WalletAttribute.External setting on the field, instead of
            // the general selector, configure this filter's wallet choice.
            get
            {
                // Returns whatever selector was last set, or null if none was assigned yet.
                return this.wallets;
            }
            set
            {
                // Any selector, including null, replaces the stored one.
                this.wallets = value;
            }
        }
    }
}
