/*
 * Turns a server's rummy table group records into read-only report rows and builds the filter sent
 * to ask for them. BLRummyTableGroup is filled once in its constructor from TRummyTableGroup. The
 * constructor resolves the game and the wallet currency from the session data cached for the
 * server and turns millisecond times into seconds. Its attributed properties become grid columns,
 * ordered by GetOrderProperties. BLRummyTableGroupFilter collects date, status, currency, game and
 * name choices through its properties, and GetTransport copies them into a TRummyTableGroupFilter.
 * Session data for the server must already be cached before a row is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    /// <summary>
    /// Read-only report row for one table group, built from server transport data.
    /// </summary>
    [Serializable]
    [ClassVersion("1.12")]
    internal class BLRummyTableGroup : BLReportBase
    {
        private readonly Money rake;

        private readonly Money pot;

        private readonly bool active;

        private readonly BLBaseGame game;

        private readonly string currencyCode;

        private readonly string name;

        private readonly long actionTimeout;

        private readonly int seats;

        private readonly long initialTimeBank;

        private readonly long additionalTimeBank;

        private readonly int limit;

        /// <summary>
        /// Stake and fee travel as one pair, with the stake in From and the fee in To, and are
        /// shown together in the Stake + Fee column.
        /// </summary>
        private readonly BLDecimalPair stakeFee;

        /// <summary>
        /// Buy-in bounds as a range, with the minimum in From and the maximum in To.
        /// </summary>
        private readonly BLDecimalRange minMaxBuyIn;

        private readonly string password;

        /// <summary>
        /// Unlike the other fields it is not readonly, though only the constructor assigns it.
        /// </summary>
        private string status;

        protected BLRummyTableGroup(TRummyTableGroup transport, IServer server)
            : base(transport, server)
        {
            // Pot and rake come straight from the transport and take no server, so they are
            // converted before the session cache lookup.
            pot = TLConverter.GetMoney(transport.pot, false);
            rake = TLConverter.GetMoney(transport.rake, false);

            // The indexer reads the cache entry for this server; the games config and the wallet
            // currency below both come from it.
            BLSessionData sessionData = SessionDataCache.Instance[server];

            // Throws if the server reports a game name missing from the cached rummy games config.
            game = sessionData.GamesConfig.RummyGamesDictionary[transport.gameName];

            // Currency is taken from the game's wallet rather than from the transport, so all rows
            // of one game show the same currency code.
            currencyCode = sessionData.GetWalletCurrencyCode(game.Wallet);
            stakeFee = TLConverter.GetDecimalPair(transport.stake, transport.fee);
            minMaxBuyIn = TLConverter.GetDecimalRange(transport.minBuyIn, transport.maxBuyIn);

            // Name keeps the one localized string picked for this server for display, while Names
            // keeps every localized value, which BLNewRummyTableGroup copies when the group is
            // edited.
            name = TLConverter.GetLocalizedString(transport.names, server);
            Names = TLConverter.GetLocalizedStrings(transport.names);
            seats = transport.seats;
            limit = transport.scoreLimit;
            active = transport.active;
            // Status text is fixed when the row is built and is what the Enabled/Disabled filter
            // and grid show.
            status = active ? "Enabled" : "Disabled";
            // Server values are milliseconds; integer division drops any remainder, so 1500 ms
            // shows as 1 s.
            actionTimeout = transport.actionTimeout/ConversionConsts.MILLISECONDS;
            // Same division as above, e.g. an initialTimeBank of 60000 ms becomes 60 s and an
            // autoincrement of 10000 ms becomes 10 s.
            initialTimeBank = transport.initialTimeBank / ConversionConsts.MILLISECONDS;
            additionalTimeBank = transport.additionalTimeBank / ConversionConsts.MILLISECONDS;
            password = transport.password;
        }

        /// <summary>
        /// Active carries no display attributes; the grid shows the same state through the Status
        /// text.
        /// </summary>
        public bool Active => active;

        [CommonCategory]
        [DisplayText("Status")]
        public string Status => status;

        [CommonCategory]
        [DisplayText("Pot")]
        [EditMaskString(EditMaskKeys.CurrencyMask)]
        public Money Pot => pot;

        [CommonCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.CurrencyMask)]
        public Money Rake => rake;

        [CommonCategory]
        [DisplayText("Buy-in")]
        public BLDecimalRange MinMaxBuyIn => minMaxBuyIn;

        [CommonCategory]
        [DisplayText("Stake + Fee")]
        public BLDecimalPair StakeFee => stakeFee;

        [CommonCategory]
        [DisplayText("Currency")]
        public string MoneyType => currencyCode;

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType => game.Caption;

        [CommonCategory]
        [DisplayText("Limit")]
        public int Limit => limit;

        [CommonCategory]
        [DisplayText("Table group name")]
        public string Name => name;

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats => seats;

        [CommonCategory]
        [DisplayText("Time bank, sec")]
        public long InitialTimeBank => initialTimeBank;

        /// <summary>
        /// The text about 10-minute increments describes server behaviour and is shown to operators
        /// as-is.
        /// </summary>
        [DescriptionText("Player's time bank will be increased by autoincrement amount each 10 minutes")]
        [CommonCategory]
        [DisplayText("Time bank\nautoincrement amount, sec")]
        public long AdditionalTimeBank => additionalTimeBank;

        [CommonCategory]
        [DisplayText("Action timeout, sec")]
        public long ActionTimeout => actionTimeout;

        /// <summary>
        /// Password and Game have no display attributes and are left out of the column order, so
        /// they are not shown; BLNewRummyTableGroup reads them when editing.
        /// </summary>
        public string Password => password;

        public BLBaseGame Game => game;

        /// <summary>
        /// Get-only, so it is assigned once in the transport constructor and stays null when the
        /// parameterless constructor is used.
        /// </summary>
        public IDictionary<BLBaseGUID, string> Names { get; }

        public override string GetCaption()
        {
            return "Rummy Table Group";
        }

        /// <summary>
        /// Names must match the property names exactly, since they set column order by name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // Column order differs from declaration order: InitialTimeBank comes last, after
            // AdditionalTimeBank.
            return new[]
            {
                "MoneyType", "GameType", "MinMaxBuyIn", "StakeFee", "Limit", "Seats",
                "Name", "Status", "Pot", "Rake", "ActionTimeout", "AdditionalTimeBank", "InitialTimeBank"
            };
        }
#region ISerializable Members

        /// <summary>
        /// Leaves every field at its default value and Names null; only the transport constructor
        /// fills a row.
        /// </summary>
        protected BLRummyTableGroup()
        {
        }

#endregion
    }

    /// <summary>
    /// Paged filter for the table group list; its transport is built in GetTransport.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.10")]
    internal class BLRummyTableGroupFilter : BLReportBaseFilter
    {
        private BLDateTimeRange datePeriod;

        private Common.RummyGamesMultiSelector gameType;

        [Reports.Common.CurrencyFilter.GamesCurrencySelector(false)]
        private Reports.Common.CurrencyFilter.WalletGroupedMultiSelector moneyType;

        /// <summary>
        /// The labels match the Enabled and Disabled status text shown on each row.
        /// </summary>
        [BooleanSelector("Enabled", "Disabled")]
        private ReportsBase.Selectors.BooleanSelector activity;

        private string name;

        /// <summary>
        /// Fields start unset; GetTransport dereferences activity, gameType and moneyType, so these
        /// must be assigned through their properties first.
        /// </summary>
        protected BLRummyTableGroupFilter(IServer server)
            : base(server)
        {
        }

#region ISerializable Members

        /// <summary>
        /// Passes the serialized state to the base class; this class reads nothing from it itself.
        /// </summary>
        protected BLRummyTableGroupFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }
#endregion

        public override object GetTransport()
        {
            TRummyTableGroupFilter transport = new TRummyTableGroupFilter();

            transport.datePeriod = TLConverter.PrepareDateRange(datePeriod, false);
            // The selected value is passed through unchanged.
            transport.activity = activity.Selected;
            // Game names are narrowed to the selected currencies' wallets before sending.
            transport.gameNames = gameType.GetGameNames(moneyType.GetSelectedIds()).ToArray();
            transport.name = TLConverter.PrepareString(name);

            // Runs after the specific fields are set so the base class adds its common paging
            // settings.
            InitFilter(transport);
            return transport;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriod;
            set => datePeriod = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ReportsBase.Selectors.BooleanSelector Activity
        {
            get => activity;
            set => activity = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public Reports.Common.CurrencyFilter.WalletGroupedMultiSelector MoneyType
        {
            get => moneyType;
            set => moneyType = value;
        }

        [FilterCategory]
        [DisplayText("Game")]
        public Common.RummyGamesMultiSelector GameType
        {
            get => gameType;
            set => gameType = value;
        }

        /// <summary>
        /// Exposed as TableName although it stores the name field, so the filter order list below
        /// refers to it as TableName.
        /// </summary>
        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.FullNameMask)]
        public string TableName
        {
            get => name;
            set => name = value;
        }

        public override string[] GetOrderProperties()
        {
            // Sets the order of the filter editors by property name; a renamed property must also
            // be renamed here.
            return new[] { "DatePeriod", "MoneyType", "TableName", "GameType", "Activity" };
        }

        protected BLRummyTableGroupFilter()
        {
        }
    }
}
